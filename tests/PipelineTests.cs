using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenTKLib;
using weltaRix;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The run, stop, initialcalib.cfg and header dump from the main form, on inputs from InputFiles
    /// (a beam at -45° and 10 m from a sensor 40 m up lands 7.07 m across track, east of the track on easting 0,
    /// and 32.93 m up). Message boxes are answered by MainFormTests.AnswerDialogs.
    /// </summary>
    public class PipelineTests
    {
        const int Cycles = 240;                                  // 240 × 148 bytes: more than one 32 KB read
        const double Seconds = Cycles * InputFiles.CycleMs / 1000.0;
        static readonly DateTime From = InputFiles.T0.AddSeconds(-1), To = InputFiles.T0.AddSeconds(Seconds + 1);

        /// <summary>
        /// The main form with `ins` opened (its .pp and .scn picked up beside it), EPSG 6677 as projectionSelect's
        /// choice sets it, window 1 enabled over from..to, and all four formats (txt with E,Q,T) checked.
        /// </summary>
        static IlsLiderProcessingMainForm Open(string ins, DateTime from, DateTime to)
        {
            var form = MainFormTests.Open();
            MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins;
            MainFormTests.SetPrivateField(form, "selectedEpsg", 6677);
            MainFormTests.Find<TextBox>(form, "textBox_selectedEpsg").Text = proj4wrapper.EPSG[6677].projName;
            MainFormTests.Find<CheckBox>(form, "checkBox_calib1").Checked = true;
            MainFormTests.Find<DateTimePicker>(form, "CalibDateFrom_1").Value = from;
            MainFormTests.Find<DateTimePicker>(form, "CalibDateTo_1").Value = to;
            foreach (string f in new[] { "xyz", "las", "latlonalt", "dbr" }) MainFormTests.Find<CheckBox>(form, "checkBox_output_" + f).Checked = true;
            MainFormTests.Find<ComboBox>(form, "comboBox_txtFormat").SelectedItem = "X,Y,Z,I,R,G,B,E,Q,T(.txt)";
            return form;
        }

        /// <summary>Opens the INS and presses the start icon, answering every question with `answer`.</summary>
        static void Run(string ins, DialogResult answer = DialogResult.Yes, Action<IlsLiderProcessingMainForm> choose = null)
        {
            using (MainFormTests.AnswerDialogs(answer))
            using (var form = Open(ins, From, To))
            {
                choose?.Invoke(form);
                MainFormTests.CallHandler(form, "button1_Click_2");
            }
        }

        static string Ins(string dir, bool absoluteUtc) =>
            InputFiles.Ins(dir, "20200601_run.ins", Seconds, absoluteUtc, absoluteUtc ? 0 : 1002);      // mark mode reads 1001 marks past the first

        static string Pp(string dir) => InputFiles.Pp(dir, "20200601_run.pp", "20200601_run.ins", Seconds);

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
        public void AbsoluteUtcWithPpWritesEveryCycleOnceInEachFormat() => MainFormTests.InTempFolder(dir =>
        {
            string ins = Ins(dir, true);
            Pp(dir);
            string scn = InputFiles.Scn(dir, "S", Cycles, true);
            Run(ins);
            Assert.True(new FileInfo(scn).Length > 32768);
            AssertScene(scn, Cycles, 40);
            int n = (Cycles - 1) * InputFiles.Beams;
            string res = Path.Combine(dir, "Result");
            Assert.Equal((uint)n, LasCount(Directory.GetFiles(Path.Combine(res, "Las")).Single()));
            Assert.Equal(n, Rows(scn, "Lla").Length);
            Assert.Equal(n * 56, new FileInfo(Directory.GetFiles(Path.Combine(res, "Dbr")).Single()).Length);
            Assert.Equal(32 + n * 20, new FileInfo(Path.Combine(dir, "Preview", Path.GetFileNameWithoutExtension(scn) + ".prev3")).Length);
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(dir, "Log")));
        });

        [Fact]
        public void CyclesInThePpsLastSecondAreWritten() => MainFormTests.InTempFolder(dir =>
        {
            string ins = Ins(dir, true);
            InputFiles.Pp(dir, "20200601_run.pp", "20200601_run.ins", Seconds - 2.9);     // ends 0.2 s after the last cycle written
            string scn = InputFiles.Scn(dir, "S", Cycles, true);
            Run(ins);
            AssertScene(scn, Cycles, 40);
        });

        [Fact]
        public void MarkModeWithRawInsPlacesCyclesByTheirMarksAtGeoidHeight() => MainFormTests.InTempFolder(dir =>
        {
            string ins = Ins(dir, false);
            string scn = InputFiles.Scn(dir, "S", Cycles, false);
            Run(ins, DialogResult.Yes, form => MainFormTests.Find<TextBox>(form, "textBox_fixed_geoid").Text = "30");      // and go on without a PP
            AssertScene(scn, Cycles, 10);
        });

        /// <summary>
        /// Mark mode on a recording with fewer marks than its 1000-mark start search, whose marks of cycles 4 to 15
        /// are lost: the run ends, with the cycles before the lost marks written at their times.
        /// </summary>
        [Fact]
        public void MarkModeEndsOnAShortRecordWithLostMarks() => MainFormTests.InTempFolder(dir =>
        {
            string ins = InputFiles.Ins(dir, "20200601_run.ins", Seconds, false, Cycles + 1);
            var b = File.ReadAllBytes(ins).ToList();
            b.RemoveRange(b.Count - 70 * (Cycles + 1 - 5), 70 * 12);
            File.WriteAllBytes(ins, b.ToArray());
            string scn = InputFiles.Scn(dir, "S", Cycles, false);
            Run(ins, DialogResult.Yes, form => MainFormTests.Find<TextBox>(form, "textBox_fixed_geoid").Text = "30");
            Assert.Equal(new[] { "10.000", "10.050", "10.100" }, Rows(scn).Where(r => D(r[0]) > 7).Take(3).Select(r => r[9].Substring(17)));
        });

        /// <summary>A scan file of a format the parser has no decoding for (6) runs through and gives no points.</summary>
        [Fact]
        public void ScanFileOfAnUndecodedFormatGivesNoPoints() => MainFormTests.InTempFolder(dir =>
        {
            string ins = Ins(dir, true);
            Pp(dir);
            InputFiles.Scn(dir, "S", Cycles, true, 0, 6);
            Run(ins);
            Assert.Contains("--NOTICE-- Process Ended", File.ReadAllText(Directory.GetFiles(Path.Combine(dir, "Log")).Single()));
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "Result"), "*", SearchOption.AllDirectories));
        });

        /// <summary>A PP with one unreadable row stops the run before the first scan file, instead of writing empty results.</summary>
        [Fact]
        public void UnreadablePpStopsTheRun() => MainFormTests.InTempFolder(dir =>
        {
            string ins = Ins(dir, true);
            string pp = Pp(dir);
            var sjis = System.Text.Encoding.GetEncoding("shift_jis");
            File.WriteAllText(pp, File.ReadAllText(pp, sjis).Replace("03:00:10.000,", "03:00:1x.000,"), sjis);
            InputFiles.Scn(dir, "S", Cycles, true);
            Run(ins);
            Assert.False(Directory.Exists(Path.Combine(dir, "Log")));
        });

        [Fact]
        public void AdjustmentModeWritesTheMpd2Only() => MainFormTests.InTempFolder(dir =>
        {
            string ins = Ins(dir, false);
            Pp(dir);
            string scn = InputFiles.Scn(dir, "S", Cycles, false);
            Run(ins, DialogResult.Yes, form => MainFormTests.Find<RadioButton>(form, "mio_radioButton_output_mpd").Checked = true);
            long len = new FileInfo(Path.Combine(dir, "Calibration", Path.GetFileNameWithoutExtension(scn) + ".mpd2")).Length;
            Assert.Equal(72 * ((Cycles - 1) * InputFiles.Beams + 1), len);
            Assert.False(Directory.Exists(Path.Combine(dir, "Result", "Txt")));
        });

        /// <summary>
        /// Scan files are taken by the start times in their names, each running until the next one starts: with
        /// files at T0 - 1 h, T0 and T0 + 1 h and a window of T0 + 1 s to T0 + 2 s only the T0 file is processed
        /// (the others are empty and must not be read).
        /// </summary>
        [Fact]
        public void OnlyScanFilesReachingIntoTheWindowsAreProcessed() => MainFormTests.InTempFolder(dir =>
        {
            string ins = Ins(dir, true);
            Pp(dir);
            string scn = InputFiles.Scn(dir, "S", Cycles, true);
            foreach (int h in new[] { -1, 1 }) File.WriteAllBytes(Path.Combine(dir, "S__" + InputFiles.T0.AddHours(h).ToString("yyyyMMdd_HHmmss") + ".scn"), new byte[0]);
            using (MainFormTests.AnswerDialogs(DialogResult.Yes))
            using (var form = Open(ins, InputFiles.T0.AddSeconds(1), InputFiles.T0.AddSeconds(2)))
                MainFormTests.CallHandler(form, "button1_Click_2");
            string log = File.ReadAllText(Directory.GetFiles(Path.Combine(dir, "Log")).Single());
            Assert.Equal(new[] { Path.GetFileName(scn) }, log.Split('\n').Where(l => l.StartsWith("SCAN File:")).Select(l => Path.GetFileName(l.Trim().Replace('\\', '/'))));
            Assert.Equal(new[] { Path.GetFileNameWithoutExtension(scn) + "_pp_030011-030012.txt" }, Directory.GetFiles(Path.Combine(dir, "Result", "Txt")).Select(Path.GetFileName));
        });

        /// <summary>The run asks before overwriting results beside a scan file picked from another folder; No keeps them.</summary>
        [Fact]
        public void ExistingResultsAreKeptWhenTheUserDeclinesToOverwrite() => MainFormTests.InTempFolder(dir =>
        {
            string ins = Ins(dir, true);
            Pp(dir);
            string scn = InputFiles.Scn(Directory.CreateDirectory(Path.Combine(dir, "sub")).FullName, "S", Cycles, true);
            string old = Path.Combine(dir, "sub", "Result", "Txt", Path.GetFileNameWithoutExtension(scn) + "_pp_" + From.ToString("HHmmss") + "-" + To.ToString("HHmmss") + ".txt");
            Directory.CreateDirectory(Path.GetDirectoryName(old));
            File.WriteAllText(old, "old");
            Run(ins, DialogResult.No, form => MainFormTests.Find<TextBox>(form, "textBox_scannerDataFile").Text = scn);
            Assert.Equal("old", File.ReadAllText(old));
            Assert.False(Directory.Exists(Path.Combine(dir, "Log")));
        });

        [Fact]
        public void StopEndsTheRunBeforeTheNextScanFile() => MainFormTests.InTempFolder(dir =>
        {
            string ins = InputFiles.Ins(dir, "20200601_run.ins", 2 * Seconds, true);
            InputFiles.Pp(dir, "20200601_run.pp", "20200601_run.ins", 2 * Seconds);
            InputFiles.Scn(dir, "S", Cycles, true);
            string second = InputFiles.Scn(dir, "S", Cycles, true, Cycles);
            using (MainFormTests.AnswerDialogs(DialogResult.Yes))
            using (var form = Open(ins, From, To.AddSeconds(Seconds)))
            using (var stop = new Timer { Interval = 20 })
            {
                stop.Tick += (s, e) => { if (MainFormTests.Find<PictureBox>(form, "pictureBox_stopProcess").Visible) { stop.Stop(); MainFormTests.CallHandler(form, "button10_Click"); } };
                MainFormTests.CallHandler(form, "button10_Click");   // the Stop button is there before any run too
                stop.Start();
                MainFormTests.CallHandler(form, "button1_Click_2");
                Assert.False(form.processStopFlag);
                Assert.True(MainFormTests.Find<PictureBox>(form, "pictureBox_startprocess").Enabled && MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Enabled);
            }
            string txt = Path.Combine(dir, "Result", "Txt");
            Assert.DoesNotContain(Directory.Exists(txt) ? Directory.GetFiles(txt) : new string[0], f => f.Contains(Path.GetFileNameWithoutExtension(second)));
        });

        /// <summary>initialcalib.cfg holds the INS header's mounting angles plus the typed adjustments; the save dialog is answered with its Save button.</summary>
        [Fact]
        public void InitialCalibrationFileAddsTheAdjustmentsToTheMountingAngles() => MainFormTests.InTempFolder(dir =>
        {
            string ins = Ins(dir, true);
            string header = "SN=X1\r\nImuToScannerMountOffset_R=0.5\r\nImuToScannerMountOffset_P=-0.25\r\nImuToScannerMountOffset_H=90\r\n";
            File.WriteAllBytes(ins, System.Text.Encoding.ASCII.GetBytes(header).Concat(File.ReadAllBytes(ins)).ToArray());
            using (MainFormTests.AnswerDialogs(answer: MainFormTests.AnswerFileDialog()))
            using (var form = MainFormTests.Open())
            {
                MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins;
                MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_roll").Text = "0.02";
                MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_heading").Text = "-1.5";
                MainFormTests.CallHandler(form, "初期キャリブレーション用ファイル作成TToolStripMenuItem_Click");
            }
            string[] cfg = File.ReadAllLines(Path.Combine(dir, "initialcalib.cfg"));
            Assert.StartsWith("CalibrationInfo=SN:X1,Date:", cfg[0]);
            Assert.Equal(new[] { "ImuToScannerMountOffset_R=0.52", "ImuToScannerMountOffset_P=-0.25", "ImuToScannerMountOffset_H=88.5" }, cfg.Skip(1));
        });

        /// <summary>TEST menu: one line per scanner record with its data size, header size, scan number and time stamp.</summary>
        [Fact]
        public void TestMenuDumpsTheScannerRecordHeaders() => MainFormTests.InTempFolder(dir =>
        {
            string ins = Ins(dir, true);
            string scn = InputFiles.Scn(dir, "S", 3, false);
            using (var form = MainFormTests.Open())
            {
                MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins;
                MainFormTests.CallHandler(form, "tESTToolStripMenuItem_Click");
            }
            Assert.Equal(Enumerable.Range(0, 3).Select(k => "132\t11\t" + (k + 1) + "\t" + (100000 + k * InputFiles.CycleMs)),
                File.ReadAllLines(scn + ".txt").Select(l => string.Join("\t", l.Split('\t').Skip(1).Take(4))));
        });
    }
}
