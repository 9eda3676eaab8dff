/*
 * Builds a process-wide table of EPSG coordinate system definitions from a text file beside the
 * executable, and converts between latitude/longitude and tile pixel coordinates. The first
 * constructor call that finds the file reads it line by line. A "#" line sets the name used for
 * every following entry, and a "<code>" line adds that code with the current name and the proj4
 * parameter text after the tag. Once loaded, the names of plane rectangular zones 1 to 19 in two
 * code ranges are extended with region text. The two static conversions are inverses of each other
 * and share the same scale and latitude limit.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Windows.Forms;
using DotSpatial.Projections;

namespace weltaRix
{
    public class proj4wrapper
    {
        /// <summary>
        /// Shared by every instance and keyed by EPSG code. It stays null until a constructor finds
        /// the definition file, so readers of the table see null when the file was absent.
        /// </summary>
        public static Dictionary<int, EPSG_Definition> EPSG = null;
        static bool initialised = false;
        public class EPSG_Definition
        {
            /// <summary>
            /// Stays -1 for entries made by the parameterless or two-string constructors, which
            /// carry no code.
            /// </summary>
            public int epsgCode = -1;
            public string projName = "undefined";
            public string proj4paramStr = "";

            public EPSG_Definition() { projName = "not available"; proj4paramStr = ""; }
            public EPSG_Definition(int _epsgCode, string _projName, string _proj4ParamText)
            {
                epsgCode = _epsgCode;
                projName = _projName;
                proj4paramStr = _proj4ParamText;
            }
            public EPSG_Definition(string _name, string _proj4text)
            {
                projName = _name;
                proj4paramStr = _proj4text;
            }
        }

        public proj4wrapper()
        {
            string defFileName;
            // The file is looked up only in the executable's own folder, not in the working
            // directory.
            defFileName = Path.GetDirectoryName(Application.ExecutablePath) + "\\epsgDefinisions.dat";

            // Loads once per process: later constructions see a non-null table and skip reading. A
            // missing file leaves the table null, so a later construction tries again.
            if (EPSG == null && System.IO.File.Exists(defFileName))
            {
                EPSG = new System.Collections.Generic.Dictionary<int, EPSG_Definition>();
                StreamReader reader = new StreamReader(defFileName);

                // Holds the name from the most recent "#" line; entries that come before any such
                // line get an empty name.
                string projName = "";
                while(reader.Peek() > -1)
                {
                    string lineStr = reader.ReadLine();
                    if(lineStr.StartsWith("<"))
                    {
                        int tagStartIndex = lineStr.IndexOf("<");
                        int tagEndIndex = lineStr.IndexOf(">");
                        // The line starts with "<", so the start index is 0 and this test only
                        // drops lines with no ">" at all, where IndexOf gives -1.
                        if(0<= tagStartIndex && tagStartIndex < tagEndIndex)
                        {
                            // Takes the text between the first "<" and the first ">", so "<2443>
                            // +proj=tmerc +units=m <>" gives "2443".
                            string epsgCodeInStr = lineStr.Substring(tagStartIndex + 1, tagEndIndex - tagStartIndex - 1);
                            string proj4paramStr = "";
                            int epsgCode = 0;
                            // Tags that are not whole integers, including an empty "<>", are
                            // skipped without error and add nothing to the table.
                            if (Int32.TryParse(epsgCodeInStr, out epsgCode))
                            {
                                // Keeps everything after the tag, deletes every "<>" and trims, so
                                // "<2443> +proj=tmerc +units=m <>" stores "+proj=tmerc +units=m".
                                proj4paramStr = lineStr.Substring(tagEndIndex + 1).Replace("<>", "").Trim();
                                // Dictionary.Add throws ArgumentException if the file lists the
                                // same code twice, which stops the load partway through the file.
                                EPSG.Add(epsgCode, new EPSG_Definition(epsgCode, projName, proj4paramStr));
                            }
                        }
                    }
                    else if(lineStr.StartsWith("#"))
                    {
                        // Removes every "# " in the line, not only the leading one, and the
                        // trimmed rest becomes the name for the following entries.
                        projName = lineStr.Replace("# ", "").Trim();
                    }
                }

                reader.Close();

                //  日本測地系2011（JGD2011）対応の平面直角座標系については段配列の名称に詳細情報が分かるよう文字列を追記する。
                addrefectureTextForJGD20XX();
            }
        }

        /// <summary>
        /// Appends region names to zones 1 to 19 in both code ranges, 2443–2461 and 6669–6687. The
        /// indexer requires all 38 codes to have been read from the file; an absent one throws
        /// KeyNotFoundException out of the constructor.
        /// </summary>
        void addrefectureTextForJGD20XX()
        {
            //2443	平面直角座標系 1系
            //2444	平面直角座標系 2系
            EPSG[2443].projName += "     長崎 鹿児島①";
            EPSG[2444].projName += "    福岡 佐賀 熊本 大分 宮崎 鹿児島②";

            //2445	平面直角座標系 3系
            EPSG[2445].projName += "   山口 島根 広島";

            //2446	平面直角座標系 4系
            EPSG[2446].projName += "    香川 愛媛 徳島 高知";

            //2447	平面直角座標系 5系
            EPSG[2447].projName += "     兵庫 鳥取 岡山";

            //2448	平面直角座標系 6系
            EPSG[2448].projName += "    京都 大阪 福井 滋賀 三重 奈良 和歌山";

            //2449	平面直角座標系 7系
            EPSG[2449].projName += "   石川 富山 岐阜 愛知";

            //2450	平面直角座標系 8系
            EPSG[2450].projName += "  新潟 長野 山梨 静岡";

            //2451	平面直角座標系 9系
            EPSG[2451].projName += "    東京都① 福島 栃木 茨城 埼玉 千葉 群馬 神奈川";

            //2452	平面直角座標系 10系
            EPSG[2452].projName += "     青森 秋田 山形 岩手 宮城";

            //2453	平面直角座標系 11系
            EPSG[2453].projName += "    北海道①";

            //2454	平面直角座標系 12系
            EPSG[2454].projName += "   北海道②";

            //2455	平面直角座標系 13系
            EPSG[2455].projName += "  北海道③";

            //2456	平面直角座標系 14系
            EPSG[2456].projName += "   東京都の島しょ部①";

            //2457	平面直角座標系 15系
            EPSG[2457].projName += "    沖縄①";

            //2458	平面直角座標系 16系
            EPSG[2458].projName += "   沖縄②";

            //2459	平面直角座標系 17系
            EPSG[2459].projName += "  沖縄③";

            //2460	平面直角座標系 18系
            EPSG[2460].projName += " 東京都の島しょ部②";

            //2461	平面直角座標系 19系
            EPSG[2461].projName += "   東京都の島しょ部③";


            //6669	平面直角座標系 1系
            //6670	平面直角座標系 2系
            EPSG[6669].projName += "     長崎 鹿児島①";
            EPSG[6670].projName += "    福岡 佐賀 熊本 大分 宮崎 鹿児島②";

            //6671	平面直角座標系 3系
            EPSG[6671].projName += "   山口 島根 広島";

            //6672	平面直角座標系 4系
            EPSG[6672].projName += "    香川 愛媛 徳島 高知";

            //6673	平面直角座標系 5系
            EPSG[6673].projName += "     兵庫 鳥取 岡山";

            //6674	平面直角座標系 6系
            EPSG[6674].projName += "    京都 大阪 福井 滋賀 三重 奈良 和歌山";

            //6675	平面直角座標系 7系
            EPSG[6675].projName += "   石川 富山 岐阜 愛知";

            //6676	平面直角座標系 8系
            EPSG[6676].projName += "  新潟 長野 山梨 静岡";

            //6677	平面直角座標系 9系
            EPSG[6677].projName += "    東京都① 福島 栃木 茨城 埼玉 千葉 群馬 神奈川";

            //6678	平面直角座標系 10系
            EPSG[6678].projName += "     青森 秋田 山形 岩手 宮城";

            //6679	平面直角座標系 11系
            EPSG[6679].projName += "    北海道①";

            //6680	平面直角座標系 12系
            EPSG[6680].projName += "   北海道②";

            //6681	平面直角座標系 13系
            EPSG[6681].projName += "  北海道③";

            //6682	平面直角座標系 14系
            EPSG[6682].projName += "   東京都の島しょ部①";

            //6683	平面直角座標系 15系
            EPSG[6683].projName += "    沖縄①";

            //6684	平面直角座標系 16系
            EPSG[6684].projName += "   沖縄②";

            //6685	平面直角座標系 17系
            EPSG[6685].projName += "  沖縄③";

            //6686	平面直角座標系 18系
            EPSG[6686].projName += " 東京都の島しょ部②";

            //6687	平面直角座標系 19系
            EPSG[6687].projName += "   東京都の島しょ部③";
        }

        /// <summary>
        /// Computes atanh as ½·ln((1+x)/(1−x)). This is finite only for −1 &lt; x &lt; 1, and x =
        /// ±1 gives an infinite result.
        /// </summary>
        private static double tanhInv(double x)
        {
            // 双曲線正接 (tanh) の逆関数 y=tanh^-1(x)は次式で表される
            return Math.Log((1 + x) / (1 - x)) / 2;
        }
        /// <summary>
        /// center is half the map width in pixels at this zoom, so zoom 0 spans 0 to 256 and each
        /// zoom level doubles it. x runs linearly from 0 at −180° to 2·center at +180°. y is the
        /// Mercator ordinate atanh(sin φ), measured down from the latitude limit, whose ordinate is
        /// about π. The limit therefore maps to 0, the equator to center and the southern limit to
        /// 2·center. Example at zoom 0: lat 0, lon 0 gives x = 128, y = 128.
        /// </summary>
        public static void latLon2tileCoord(double lat, double lon, int zoomLevel, ref double x, ref double y)
        {
            // ズームレベル0, x=0, 経度180度位置のx座標     Math.Pow(2, (zoomLevel + 7));
            double center = Math.Pow(2, (zoomLevel + 7));

            // Note: web中で一般的に使われるモデルでは 緯度maxが85.05112878となる
            double latitudeMax = 85.05112878;

            x = (lon / 180 + 1) * center;
            // 緯度補正かけて比に換算
            y = (center / Math.PI) * (-tanhInv(Math.Sin(lat * Math.PI / 180)) + tanhInv(Math.Sin(latitudeMax * Math.PI / 180)));
        }
        /// <summary>
        /// Inverts latLon2tileCoord with the same center and limit. Longitude comes straight from
        /// x, and latitude from asin(tanh(ordinate)), where the ordinate is the limit's value minus
        /// π·y/center. Example at zoom 0: x = 128, y = 128 gives lat 0, lon 0, while y = 0 gives
        /// the 85.05112878° limit.
        /// </summary>
        public static void tileCoord2latLon(double x, double y, int zoomLevel, ref double lat, ref double lon)
        {
            // ズームレベル0, x=0, 経度180度位置のx座標     Math.Pow(2, (zoomLevel + 7));
            double center = Math.Pow(2, (zoomLevel + 7));

            // Note: web中で一般的に使われるモデルでは 緯度maxが85.05112878となる
            double latitudeMax = 85.05112878;

            lon = (x / center - 1) * 180;

            //  85.05112878以下は広域から緯度の範囲に補正をかけて範囲を合わせた項
            lat = (180 / Math.PI) * Math.Asin(Math.Tanh(-Math.PI * y / center + tanhInv(Math.Sin((Math.PI / 180) * latitudeMax))));
        }
    }
}
