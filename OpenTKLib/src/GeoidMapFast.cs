/*
 * Loads a geoid height grid from a Shift_JIS text file into static fields once per process, then
 * returns bilinearly interpolated heights for a latitude and longitude. The constructor reads six
 * header values and fills the grid row by row, and getGeoid reads that grid, so an instance must
 * be constructed before any lookup. Because the state is static, later instances reuse the first
 * loaded grid and ignore their own path.
 */
using System;
using System.Text;

namespace OpenTKLib
{
    public class GeoidMapFast
    {
        /// <summary>
        /// The first six header values, kept in the order they appear on the file's first line.
        /// </summary>
        public static double glamn;
        public static double glomn;
        public static double dgla;
        public static double dglo;
        public static int nla;
        public static int nlo;
        public static double[,] geoid;
        public static bool geoidInit = false;

        public GeoidMapFast(string geoidDataPath)     // コンストラクタ
        {
            if (!geoidInit)
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(geoidDataPath, System.Text.Encoding.GetEncoding("Shift_JIS"));
                //１行目
                string header = sr.ReadLine().Trim(); ;
                string[] headers = header.Split(' ');

                //ヘッダー
                glamn = double.Parse(headers[0]);
                glomn = double.Parse(headers[1]);
                dgla = double.Parse(headers[2]);
                dglo = double.Parse(headers[3]);
                nla = int.Parse(headers[4]);
                nlo = int.Parse(headers[5]);
                
                // Grid dimensions come from the header, so a file with more values than nla times
                // nlo overflows this array.
                geoid = new double[nla, nlo];
                int idxLa = 0;
                int idxLo = 0;
                // Values fill a row column by column, then wrap to the next row; with nlo = 3 the
                // fourth value lands at [1,0].
                while (sr.Peek() > -1)
                {
                    string[] lines = sr.ReadLine().Trim().Split(' ');
                    for (int iLines = 0; iLines < lines.Length; iLines++)
                    {
                        //'スペース区切りで末尾に余分な空行が出来てしまってたので'
                        if (lines[iLines].Trim() == "")
                        {
                            continue;
                        }
                        geoid[idxLa, idxLo] = double.Parse(lines[iLines]);
                        idxLo++;
                        if (idxLo == nlo)
                        {
                            idxLo = 0;
                            idxLa++;
                        }
                    }
                }

                sr.Close();
                // Set only after the whole file parses, so a thrown parse error leaves the flag
                // false and a later constructor reads again.
                geoidInit = true;
            }

        }

        public double getGeoid(double lat, double lon)
        {
            // Outside the range, the result is 0, the same value returned for cells marked 999.
            if (lat < 20 || lat > 50 || lon < 120 || lon > 150)
            {
                return 0;
            }

            //点データの矩形線上の番号
            int iCalcLon = (int)Math.Floor((lon - 120) / 0.025);
            int iCalcLat = (int)Math.Floor((lat - 20) / (1d / 60d));

            //4つの点いずれかに999があればジオイドなしで戻す（海外等で999になっている場合がある）
            if ((geoid[iCalcLat, iCalcLon] == 999) ||
                (geoid[iCalcLat, iCalcLon + 1] == 999) ||
                (geoid[iCalcLat + 1, iCalcLon] == 999) ||
                (geoid[iCalcLat + 1, iCalcLon + 1] == 999))
            {
                return 0;
            }

            //線で囲まれた四角を左下(0,0)、左上(0,1)、右上(1,1)、右下(1,0)として計算する場合の位置(0～1)を求めて、ジオイド高を算出
            //点データの矩形線上のLat、Lon
            double calcMinLon = 120 + iCalcLon * 0.025;
            double calcMaxLon = 120 + (iCalcLon + 1) * 0.025;
            double calcMinLat = 20 + (iCalcLat) * (1d / 60d);
            double calcMaxLat = 20 + (iCalcLat + 1) * (1d / 60d);
            //４点で囲ってできた矩形に対して、指定した位置が、どの位置（割合）にあるか
            double lineNoLat = (lat - calcMinLat) / (calcMaxLat - calcMinLat);
            double lineNoLon = (lon - calcMinLon) / (calcMaxLon - calcMinLon);

            //ジオイド高を線形補完式で求めます。
            //小数点４位(cm単位)まで出力
            return Math.Floor(((1 - lineNoLat) * (1 - lineNoLon) * geoid[iCalcLat, iCalcLon] + (1 - lineNoLat) * lineNoLon * geoid[iCalcLat, iCalcLon + 1] +
            lineNoLat * (1 - lineNoLon) * geoid[iCalcLat + 1, iCalcLon] + lineNoLat * lineNoLon * geoid[iCalcLat + 1, iCalcLon + 1]) * 10000 + 0.5) / 10000;
        }
    }

}
