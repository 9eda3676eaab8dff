/*
 * Extends the LAS writer to version 1.3 and appends three doubles after each point, raising the
 * record length from 34 to 58 bytes.
 */
using System;

namespace weltaRix
{
    /// <summary>
    /// dbr2: LAS 1.3 のファイルで、点フォーマット3の各点の後にセンサ位置 imuX, imuY, imuZ (メートル, double) を持つ (58バイト/点)。
    /// </summary>
    public class LasExport1_3_DBR : LasColorGpsExport
    {
        public LasExport1_3_DBR(string path, double offsetX, double offsetY) : base(path, offsetX, offsetY, 3, 235, 34 + 24) { }

        public void outputOnePoint(double x, double y, double z, int intensity, int r, int g, int b, double radian, int layer, int echo, int echoesOnBeam, DateTime time,
            double imuX, double imuY, double imuZ)
        {
            outputOnePoint(x, y, z, intensity, r, g, b, radian, layer, echo, echoesOnBeam, time);
            // Writing these directly after the base record makes each point occupy exactly the 58
            // bytes declared in the header.
            bw.Write(imuX); bw.Write(imuY); bw.Write(imuZ);
        }
    }
}
