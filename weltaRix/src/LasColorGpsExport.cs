/*
 * Streams points straight to the file after a header-sized gap, keeping the point count,
 * per-return counts and min/max extents in memory; close then seeks back and fills in the header
 * from them. Through the protected constructor and bw, a subclass can change the version, header
 * size and record length and append bytes after each point.
 */
using System;
using System.IO;
using System.Text;

namespace weltaRix
{
    /// <summary>
    /// LAS 1.2 点フォーマット3 (色・GPS時刻付き) の書き出し。座標はメートル、スケール0.001、Zのオフセットは0。
    /// 点が1つも無ければファイルは0バイトのまま閉じる (ExportManager.closeAll が削除する)。
    /// </summary>
    public class LasColorGpsExport
    {
        protected BinaryWriter bw;
        private readonly byte versionMinor;
        private readonly ushort headerSize, recordLength;
        private readonly double offsetX, offsetY;
        private uint count;
        /// <summary>
        /// Counts returns 1 to 5 only; echoes outside that range are still written but are not
        /// counted.
        /// </summary>
        private readonly uint[] countByReturn = new uint[5];
        /// <summary>
        /// Starting at the opposite extremes lets the first point set both the minimum and the
        /// maximum.
        /// </summary>
        private double minX = double.MaxValue, minY = double.MaxValue, minZ = double.MaxValue;
        private double maxX = double.MinValue, maxY = double.MinValue, maxZ = double.MinValue;

        public LasColorGpsExport(string path, double offsetX, double offsetY) : this(path, offsetX, offsetY, 2, 227, 34) { }

        protected LasColorGpsExport(string path, double offsetX, double offsetY, byte versionMinor, ushort headerSize, ushort recordLength)
        {
            bw = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write));
            this.offsetX = offsetX;
            this.offsetY = offsetY;
            this.versionMinor = versionMinor;
            this.headerSize = headerSize;
            this.recordLength = recordLength;
        }

        //1点書き出し。ヘッダはclose()で書く
        public void outputOnePoint(double x, double y, double z, int intensity, int r, int g, int b, double radian, int layer, int echo, int echoesOnBeam, DateTime time)
        {
            // Only the first point skips past the header area; every later point follows on from
            // the previous one.
            if (count++ == 0) bw.Seek(headerSize, SeekOrigin.Begin);
            if (echo >= 1 && echo <= 5) countByReturn[echo - 1]++;
            minX = Math.Min(minX, x); minY = Math.Min(minY, y); minZ = Math.Min(minZ, z);
            maxX = Math.Max(maxX, x); maxY = Math.Max(maxY, y); maxZ = Math.Max(maxZ, z);
            // Converts metres to integer mm relative to the offset: x = 1000.5 with offsetX = 1000
            // is stored as 500.
            bw.Write((int)Math.Round((x - offsetX) * 1000));
            bw.Write((int)Math.Round((y - offsetY) * 1000));
            bw.Write((int)Math.Round(z * 1000));
            bw.Write((ushort)intensity);
            // The return number goes in bits 0–2 and the number of returns, at least 1, in bits
            // 3–5; for example, echo 2 of 3 gives 2 | 3<<3 = 26.
            bw.Write((byte)((echo & 7) | (Math.Max(echoesOnBeam, 1) & 7) << 3));
            bw.Write((byte)0);                                                              //分類
            // Radian 0 gives 90 and radian −π/2 gives 0, and the result is clamped to the range
            // −90 to 90.
            bw.Write((sbyte)Math.Max(-90, Math.Min(90, Math.Round(radian * 180 / Math.PI + 90)))); //-90°が直下
            bw.Write((byte)layer);                                                          //ユーザーデータ = レイヤ
            bw.Write((ushort)0);                                                            //Point Source ID
            bw.Write((int)time.DayOfWeek * 86400.0 + time.TimeOfDay.TotalSeconds);          //GPS週秒
            // Multiplying by 257 maps 0–255 onto 0–65535, since 255×257 = 65535.
            bw.Write((ushort)(r * 257)); bw.Write((ushort)(g * 257)); bw.Write((ushort)(b * 257));
        }

        public void close()
        {
            if (count > 0)
            {
                bw.Seek(0, SeekOrigin.Begin);
                bw.Write(Encoding.ASCII.GetBytes("LASF"));
                bw.Write(new byte[20]);      //File Source ID, Global Encoding (GPS週秒), Project ID
                bw.Write((byte)1); bw.Write(versionMinor);
                bw.Write(Encoding.ASCII.GetBytes("OTHER".PadRight(32, '\0')));
                bw.Write(Encoding.ASCII.GetBytes("weltaRix".PadRight(32, '\0')));
                bw.Write((ushort)DateTime.Now.DayOfYear); bw.Write((ushort)DateTime.Now.Year);
                // Writes the header size, a point-data offset equal to it, and zero
                // variable-length records, so the points start right after the header.
                bw.Write(headerSize); bw.Write((uint)headerSize); bw.Write(0u);
                bw.Write((byte)3); bw.Write(recordLength); bw.Write(count);
                foreach (uint c in countByReturn) bw.Write(c);
                // Writes three scales, three offsets, then max before min for X, Y and Z; the
                // fields from "LASF" to here total 227 bytes, exactly the 1.2 headerSize.
                foreach (double v in new[] { 0.001, 0.001, 0.001, offsetX, offsetY, 0, maxX, minX, maxY, minY, maxZ, minZ }) bw.Write(v);
                // These 8 bytes bring the header to 235 bytes for version 1.3.
                if (versionMinor >= 3) bw.Write(0UL);  //波形データの開始位置 (無し)
            }
            bw.Close();
        }
    }
}
