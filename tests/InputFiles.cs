using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using weltaRix;

namespace Tests
{
    /// <summary>
    /// Tiny inputs as /work/shared/FORMATS.md describes. One scene: a sensor 40 m up (ellipsoid), level,
    /// heading north at 10 m/s on the central meridian of JGD2011 zone IX (EPSG 6677), so the track runs
    /// along grid north through easting 0. Scan cycle k (from 0) is at GPS time T0 + k * CycleMs; each
    /// cycle has Beams beams from -45° down in 9° steps, all 10 m long with reflectance 10000 (intensity 100).
    /// </summary>
    public static class InputFiles
    {
        public static readonly DateTime T0 = new DateTime(2020, 6, 1, 3, 0, 10);    // GPS time, also the scan file's name time
        public const double Lat0 = 36, Lon0 = 139.83333333333333, Height = 40, Speed = 10;
        public const int CycleMs = 50, Beams = 10;
        static readonly Encoding sjis = Encoding.GetEncoding("shift_jis");

        /// <summary>Latitude of the sensor at GPS time t.</summary>
        public static double LatAt(DateTime t) => Lat0 + Speed * (t - T0).TotalSeconds / 111000.0;

        /// <summary>
        /// An .ins: Shift_JIS header (zero mounting offsets, ImuToScannerMountOffset_H last, SyncType=ABSTIME
        /// with a TIME log of -18 s when absTime), INSPVAS at 10 Hz from T0 - 2 s to T0 + seconds + 3 s, then
        /// `marks` MARK2TIME logs one per cycle from T0 - CycleMs (mark mode pairs cycle k with mark k + 1 and
        /// reads 1000 marks past that first one, so it needs at least 1002).
        /// </summary>
        public static string Ins(string dir, string name, double seconds, bool absTime = false, int marks = 0)
        {
            var b = new List<byte>(sjis.GetBytes("Model=TEST\r\n# 取付校正値\r\n" + (absTime ? "SyncType=ABSTIME\r\n" : "")
                + "ScannerAngleOffset=0\r\nScannerRadiusOffset=0\r\nScannerLengthFactor=1\r\nScannerToImuDelay=0\r\n"
                + "ImuToAntennaOffset_X=0\r\nImuToAntennaOffset_Y=0\r\nImuToAntennaOffset_Z=0\r\n"
                + "ImuToScannerMountOffset_X=0\r\nImuToScannerMountOffset_Y=0\r\nImuToScannerMountOffset_Z=0\r\n"
                + "ImuToScannerMountOffset_R=0\r\nImuToScannerMountOffset_P=0\r\nImuToScannerMountOffset_H=0\r\n"));
            if (absTime) b.AddRange(Log(76, new byte[] { 0xAA, 0x44, 0x12, 0x1C, 0x65, 0x00 }, T0, 48, BitConverter.GetBytes(-18.0)));
            for (DateTime t = T0.AddSeconds(-2); t <= T0.AddSeconds(seconds + 3); t = t.AddMilliseconds(100))
                b.AddRange(Log(104, new byte[] { 0xAA, 0x44, 0x13, 0x58, 0xFC, 0x01 }, t, 24, new[] { LatAt(t), Lon0, Height, 0, 0, 0, 0, 0, 0 }
                    .SelectMany(BitConverter.GetBytes).Concat(BitConverter.GetBytes(3)).ToArray()));
            for (int i = 0; i < marks; i++)
                b.AddRange(Log(70, new byte[] { 0xAA, 0x44, 0x12, 0x1C, 0x68, 0x02 }, T0.AddMilliseconds((i - 1) * CycleMs), 28, new byte[0]));
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, b.ToArray());
            return path;
        }

        /// <summary>
        /// A NovAtel log of `len` bytes: sync, GPS week u16 and ms u32 in the header (at +6/+8 for the short INSPVAS
        /// header, +14/+16 for the long ones), `body` at `at`.
        /// </summary>
        public static byte[] Log(int len, byte[] sync, DateTime t, int at, byte[] body)
        {
            var r = new byte[len];
            sync.CopyTo(r, 0);
            double ms = (t - new DateTime(1980, 1, 6)).TotalMilliseconds;
            int w = sync[3] == 0x1C ? 14 : 6;
            BitConverter.GetBytes((ushort)(ms / 604800000)).CopyTo(r, w);
            BitConverter.GetBytes((uint)Math.Round(ms % 604800000)).CopyTo(r, w + 2);
            body.CopyTo(r, at);
            return r;
        }

        /// <summary>
        /// A .pp trajectory named `name` (must start yyyyMMdd_) made for the INS file `insName`: rows at
        /// 10 Hz from T0 - 2 s to T0 + seconds + 3 s (GPS time), 40 m ellipsoidal height, level, heading 0.
        /// </summary>
        public static string Pp(string dir, string name, string insName, double seconds)
        {
            var sb = new StringBuilder("lanvevo Postprocessing Cloud result file\r\nRawData:" + insName + " 処理結果\r\n");
            for (int i = 3; i < 29; i++) sb.Append("\r\n");
            sb.Append("Data:\r\nDate,GPSTime,Latitude,Longitude,H-Ell,Roll,Pitch,Heading,VEast,VNorth,VUp,PDOP,HDOP,VDOP,StdDev,"
                + "SDEast,SDNorth,SDHeight,NS,SDHoriz,RollSD,PitchSD,HdngSD,Q,GP,GL,BD,E-Sep,N-Sep,H-Sep,AmbStatus\r\n");
            for (DateTime t = T0.AddSeconds(-2); t <= T0.AddSeconds(seconds + 3); t = t.AddMilliseconds(100))
                sb.Append(string.Format(CultureInfo.InvariantCulture, "{0:yyyy/MM/dd,HH:mm:ss.fff},{1:F9},{2:F9},{3:F3}", t, LatAt(t), Lon0, Height) + ",0,0,0,0," + Speed + ",0,1.2,0.8,1.0,0.02,0.01,0.01,0.02,12,0.01,0.01,0.01,0.02,1,8,4,0,0,0,0,Fixed\r\n");
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, sb.ToString(), sjis);
            return path;
        }

        /// <summary>
        /// `prefix`__yyyyMMdd_HHmmss.scn of `cycles` GSCN frames in `format` (8 unless given) from cycle `firstCycle` (named by
        /// that cycle's time, to the second), scan numbers from 1, points spread over 45 ms of each 50 ms cycle. With utc: header_size 12 carrying UTC
        /// (GPS - 18 s) seconds, the timestamp as the ms within that second; without: header_size 11 and a
        /// scanner clock from 100000 ms. 148 (144) bytes a frame.
        /// </summary>
        public static string Scn(string dir, string prefix, int cycles, bool utc, int firstCycle = 0, uint format = 8)
        {
            var b = new List<byte>();
            long utc0 = (long)(T0.AddSeconds(-18) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            for (int k = firstCycle; k < firstCycle + cycles; k++)
            {
                long ms = utc ? utc0 + k * CycleMs : 100000 + k * CycleMs;
                uint ts = (uint)(utc ? ms % 1000 : ms);
                var w = new List<uint> { (uint)(utc ? 12 : 11), (uint)(k - firstCycle + 1), ts, 45000, 90000, 1, (uint)k, 0, 0, format, 1, ts + 45 };
                if (utc) w.Add((uint)(ms / 1000));
                w.Add(Beams);
                for (int i = 0; i < Beams; i++) w.AddRange(new uint[] { 100000, 10000 });
                w.Insert(0, (uint)(4 * w.Count));     // data_size = frame length - 12
                var f = new List<byte>(Encoding.ASCII.GetBytes("GSCN"));
                foreach (uint v in w) f.AddRange(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
                f.AddRange(new CRC32().ComputeHash(f.ToArray()));
                b.AddRange(f);
            }
            string path = Path.Combine(dir, prefix + "__" + T0.AddMilliseconds(firstCycle * CycleMs).ToString("yyyyMMdd_HHmmss") + ".scn");
            File.WriteAllBytes(path, b.ToArray());
            return path;
        }
    }
}
