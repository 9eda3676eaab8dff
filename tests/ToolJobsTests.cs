using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenTKLib;
using Xunit;

namespace Tests
{
    /// <summary>The main window's tools: time-division map, photo geotagging, version information.</summary>
    public class ToolJobsTests
    {
        [Fact]
        public void TimeMapPicksOnTheTrackAndConfirmCopiesChangedWindows() => MainFormTests.InTempFolder(dir =>
        {
            string ins = InputFiles.Ins(dir, "t.ins", 10, marks: 100);
            using (MainFormTests.AnswerDialogs())
            using (var form = MainFormTests.Open())
            {
                MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins;
                MainFormTests.CallHandler(form, "label68_Click");
                var map = Application.OpenForms.OfType<mapTimeSelector>().Single();
                map.Controls.OfType<PictureBox>().Single().Refresh();
                var screen = MainFormTests.PrivateField<System.Drawing.PointF[]>(map, "screen");
                MainFormTests.CallPrivate(map, "select", 2);
                // the track is the INS log's epochs a second apart from T0 - 2 s: points 0 and 5 are T0 - 2 s and T0 + 3 s
                MainFormTests.CallPrivate(map, "map_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, (int)screen[0].X, (int)screen[0].Y, 0));
                MainFormTests.CallPrivate(map, "map_MouseClick", null, new MouseEventArgs(MouseButtons.Right, 1, (int)screen[5].X, (int)screen[5].Y, 0));
                map.Controls.OfType<Button>().Single().PerformClick();

                Assert.True(map.IsDisposed);
                Assert.Equal(InputFiles.T0.AddSeconds(-2), MainFormTests.Find<DateTimePicker>(form, "CalibDateFrom_2").Value);
                Assert.Equal(InputFiles.T0.AddSeconds(3), MainFormTests.Find<DateTimePicker>(form, "CalibDateTo_2").Value);
                Assert.True(MainFormTests.Find<CheckBox>(form, "checkBox_calib2").Checked);
                Assert.False(MainFormTests.Find<CheckBox>(form, "checkBox_calib1").Checked);     // unchanged window stays off
                // processing reads the windows from the settings
                Assert.True(form.setting.filters[1].enabled);
                Assert.Equal(InputFiles.T0.AddSeconds(3), form.setting.filters[1].outputToTime);
                MainFormTests.CallHandler(form, "バージョン情報VToolStripMenuItem_Click");     // the version dialog opens and closes
            }
        });

        [Fact]
        public void PhotoGeotaggingWritesEachPhotoAtItsMark() => MainFormTests.InTempFolder(dir =>
        {
            var T0 = InputFiles.T0;
            // photo marks of an .ins (log 1130) at GPS T0 - 5 s (before the PP), T0 + 2.25 s and T0 + 5.5 s, a TIME log of -18 s, photos named in UTC
            var b = new List<byte>(File.ReadAllBytes(InputFiles.Ins(dir, "t.ins", 10)));
            b.AddRange(InputFiles.Log(76, new byte[] { 0xAA, 0x44, 0x12, 0x1C, 0x65, 0x00 }, T0, 48, BitConverter.GetBytes(-18.0)));
            foreach (double s in new[] { -5, 2.25, 5.5 })
                b.AddRange(InputFiles.Log(70, new byte[] { 0xAA, 0x44, 0x12, 0x1C, 0x6A, 0x04 }, T0.AddSeconds(s), 28, new byte[0]));
            File.WriteAllBytes(Path.Combine(dir, "t.ins"), b.ToArray());
            InputFiles.Pp(dir, "20200601_t.pp", "t.ins", 10);
            var utc = T0.AddSeconds(-18);
            using (var bmp = new System.Drawing.Bitmap(2, 2))
            {
                bmp.Save(Path.Combine(dir, utc.AddSeconds(-5).ToString("yyyyMMdd_HHmmss_fff") + ".jpg"));   // its mark has no PP: zeros
                bmp.Save(Path.Combine(dir, utc.AddSeconds(2.5).ToString("yyyyMMdd_HHmmss_fff") + ".jpg"));
                bmp.Save(Path.Combine(dir, utc.AddSeconds(3).ToString("yyyyMMdd_HHmmss_fff") + ".jpg"));   // same mark, farther: left out
                bmp.Save(Path.Combine(dir, utc.AddSeconds(5).ToString("yyyyMMdd_HHmmss") + ".bmp"));
                bmp.Save(Path.Combine(dir, "x" + utc.ToString("yyyyMMdd_HHmmss") + ".jpg"));   // not a name of the pattern: not read
            }
            Func<Dictionary<string, double[]>> geotag = () =>
            {
                using (MainFormTests.AnswerDialogs())     // the folder dialog (left at the INS folder) and "Completed"
                using (var form = MainFormTests.Open())
                {
                    MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = Path.Combine(dir, "t.ins");
                    MainFormTests.SetPrivateField(form, "selectedEpsg", 6677);
                    MainFormTests.Find<RadioButton>(form, "radioButton_output_fixed_geoid").Checked = true;
                    MainFormTests.Find<TextBox>(form, "textBox_fixed_geoid").Text = "2";
                    MainFormTests.CallHandler(form, "photoProcessToolStripMenuItem_Click");
                }
                return File.ReadAllLines(Path.Combine(dir, "photoDBR.txt")).Skip(1).Select(l => l.Split(','))
                    .ToDictionary(r => r[0], r => r.Skip(1).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray());
            };
            var rows = geotag();
            Assert.Equal(4, rows.Count);
            // on the zone IX meridian, north of its origin at 10 m/s: X 0, Y 10 m a second after T0 (GPS), Z 40 m less the geoid
            var a = rows["20200601_025954_500.jpg"];
            Assert.Equal(new[] { 0, 22.5, 38 }, a.Take(3).Select(v => Math.Round(v, 1)));
            var c = rows["20200601_025957.bmp"];
            Assert.Equal(new[] { 0, 55.0, 38 }, c.Take(3).Select(v => Math.Round(v, 1)));
            Assert.All(rows["20200601_025955_000.jpg"].Concat(rows["20200601_025947_000.jpg"]), v => Assert.Equal(0, v));

            // an INS without photo marks: every photo is written without a position
            GC.Collect();
            GC.WaitForPendingFinalizers();     // the closed form's INS reader lets go of the file
            InputFiles.Ins(dir, "t.ins", 10);
            Assert.All(geotag().Values.SelectMany(v => v), v => Assert.Equal(0, v));
        });
    }
}
