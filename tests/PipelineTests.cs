using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using weltaRix;
using Xunit;

namespace Tests
{
    /// <summary>
    /// J11 through MainProcess → ExportManager as the main form's startProcess builds them (temporary:
    /// to be moved to drive the form). Inputs from InputFiles: a beam at -45° and 10 m from a sensor 40 m up
    /// lands 7.07 m across track (east, the track runs north on easting 0) and 32.93 m up.
    /// </summary>
    public class PipelineTests
    {
        const int Cycles = 240;                                  // 240 × 148 bytes: more than one 32 KB read
        const double Seconds = Cycles * InputFiles.CycleMs / 1000.0;

        /// <summary>Makes the inputs in dir and runs one scan file; returns the scan file's path.</summary>
        static string Run(string dir, bool absoluteUtc, bool withPp, bool adjust = false, double geoid = 0)
        {
            string ins = InputFiles.Ins(dir, "20200601_run.ins", Seconds, absoluteUtc, absoluteUtc ? 0 : 1002);      // mark mode reads 1001 marks past the first
            string pp = withPp ? InputFiles.Pp(dir, "20200601_run.pp", "20200601_run.ins", Seconds) : "";
            string scn = InputFiles.Scn(dir, "S", Cycles, absoluteUtc);
            DateTime from = InputFiles.T0.AddSeconds(-1), to = InputFiles.T0.AddSeconds(Seconds + 1);

            var s = new IlsLiderProcessingMainFormSetting(1);
            s.insFileFullPath = ins;
            s.insPPFileFullPath = pp;
            s.scanFilePathes = new List<string> { scn };
            s.epsg = 6677;
            s.exportInXyz = s.exportInLas = s.exportInLatLon = s.exportDetailBinaryRow = true;
            s.textOutputFormat = "X,Y,Z,I,R,G,B,E,Q,T(.txt)";
            s.outputDataForAdjust = adjust;
            s.outputElevation = geoid != 0;
            s.geoidHeightUseForProcess = geoid;
            s.filters[0].enabled = true;
            s.filters[0].outputFromTime = from;
            s.filters[0].outputToTime = to;
            // as the form does on opening the INS file
            var imu = new dataIMU(ins, "", new DateTime(1970, 1, 1));
            imu.imubin.getDataStatus();
            s.surveyDataCenterLat = imu.imubin.centerLat;
            s.surveyDataCenterLon = imu.imubin.centerLon;
            var sub = new subScreenSetting
            {
                realtimeCab_mabiki = 10, textBox_imuDataFile = ins, textBox_outputFolder = Path.Combine(dir, "Result"),
                comboBox_outputColorMode = s.exportColorMode, comboBox_textFormat = s.textOutputFormat, comboBox_dbrFormat = s.dbrOutputFormat,
                insStartTime = imu.imubin.logStartTime, insEndTime = imu.imubin.logEndTime,
            };
            new proj4wrapper(); // as the form does on loading
            using (var f = new Form())
            {
                f.Controls.Add(new DateTimePicker { Name = "CalibDateFrom_1", Value = from });
                f.Controls.Add(new DateTimePicker { Name = "CalibDateTo_1", Value = to });
                f.Controls.Add(new Label { Name = "color_1" });
                new MainProcess(ins, pp, new[] { scn }, sub.textBox_outputFolder, false, f, s, sub, 6677, geoid, 1, 0).startProcesses();
            }
            return scn;
        }

        /// <summary>The rows of the one file in Result\&lt;kind&gt; beside the scan file, split at commas.</summary>
        internal static string[][] Rows(string scn, string kind = "Txt") =>
            File.ReadAllLines(Directory.GetFiles(Path.Combine(Path.GetDirectoryName(scn), "Result", kind)).Single())
                .Select(l => l.Split(',')).ToArray();

        static double D(string v) => double.Parse(v, CultureInfo.InvariantCulture);

        /// <summary>
        /// Every cycle but the last (never written) comes out once with all its beams: the -45° beams, one a
        /// cycle, lie 7.07 m east and 7.07 m below the sensor (`up` high) at the northing the sensor had at
        /// the cycle's time, 50 ms apart.
        /// </summary>
        internal static void AssertScene(string scn, int cycles, double up)
        {
            string[][] rows = Rows(scn);
            Assert.Equal((cycles - 1) * InputFiles.Beams, rows.Length);
            var first = rows.Where(r => D(r[0]) > 7).ToArray();
            Assert.Equal(cycles - 1, first.Length);
            for (int k = 0; k < first.Length; k++)
            {
                Assert.Equal(7.071, D(first[k][0]), 3);
                Assert.Equal(up - 7.071, D(first[k][2]), 3);
                DateTime t = DateTime.ParseExact(first[k][9], "yyyy/MM/dd-HH:mm:ss.fff", CultureInfo.InvariantCulture);
                Assert.Equal(InputFiles.T0.AddMilliseconds(k * InputFiles.CycleMs), t);
                Assert.InRange(D(first[k][1]) - InputFiles.Speed * k * InputFiles.CycleMs / 1000.0, -0.1, 0.1);
            }
        }

        /// <summary>Point count in a LAS header, checked against the file length.</summary>
        internal static uint LasCount(string las)
        {
            byte[] b = File.ReadAllBytes(las);
            uint n = BitConverter.ToUInt32(b, 107);
            Assert.Equal(BitConverter.ToUInt32(b, 96) + n * BitConverter.ToUInt16(b, 105), (uint)b.Length);
            return n;
        }

        [Fact]
        public void AbsoluteUtcWithPpWritesEveryCycleOnceInEachFormat()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pipe_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string scn = Run(dir, true, true);
                Assert.True(new FileInfo(scn).Length > 32768);
                AssertScene(scn, Cycles, 40);
                int n = (Cycles - 1) * InputFiles.Beams;
                string res = Path.Combine(dir, "Result");
                Assert.Equal((uint)n, LasCount(Directory.GetFiles(Path.Combine(res, "Las")).Single()));
                Assert.Equal(n, Rows(scn, "Lla").Length);
                Assert.Equal(n * 56, new FileInfo(Directory.GetFiles(Path.Combine(res, "Dbr")).Single()).Length);
                Assert.Equal(32 + n * 20, new FileInfo(Path.Combine(dir, "Preview", Path.GetFileNameWithoutExtension(scn) + ".prev3")).Length);
                Assert.NotEmpty(Directory.GetFiles(Path.Combine(dir, "Log")));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void MarkModeWithRawInsPlacesCyclesByTheirMarksAtGeoidHeight()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pipe_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                AssertScene(Run(dir, false, false, false, 30), Cycles, 10);
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void AdjustmentModeWritesTheMpd2Only()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pipe_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string scn = Run(dir, false, true, true);
                long len = new FileInfo(Path.Combine(dir, "Calibration", Path.GetFileNameWithoutExtension(scn) + ".mpd2")).Length;
                Assert.Equal(72 * ((Cycles - 1) * InputFiles.Beams + 1), len);
                Assert.False(Directory.Exists(Path.Combine(dir, "Result", "Txt")));
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
