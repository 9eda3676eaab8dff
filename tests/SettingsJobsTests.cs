using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using OpenTKLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window's settings jobs J6-J10 driven through its controls: each choice reaches the settings
    /// object that MainProcess and ExportManager read.
    /// </summary>
    public class SettingsJobsTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static T C<T>(Form f, string name) where T : Control => MainFormTests.Find<T>(f, name);

        /// <summary>A mouse click on a label or button as its Click event.</summary>
        static void Press(Control c) => typeof(Control).GetMethod("OnClick", Private).Invoke(c, new object[] { EventArgs.Empty });

        /// <summary>Settings pushed back into the controls, as opening the INS file does.</summary>
        static void Reload(Form f) => typeof(IlsLiderProcessingMainForm).GetMethod("setControlValuesFromSetting", Private).Invoke(f, null);

        static string NewDir() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "settingsjobs_" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>Answers the next modal dialog as a user would: Mono's file dialog gets `text` typed as the file name
        /// and Open; the colour dialog gets `text` as "r,g,b" typed into its red, green and blue boxes and OK.</summary>
        static Timer Answer(string text)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form d in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                {
                    Button ok = d.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK" || b.Text == "Open");
                    TextBox[] rgb = d.Controls.OfType<TextBox>().Skip(3).ToArray();
                    ComboBox name = d.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (ok == null || (rgb.Length != 3 && name == null)) continue;
                    if (rgb.Length == 3)
                        for (int i = 0; i < 3; i++)
                        {
                            typeof(Control).GetMethod("OnKeyPress", Private).Invoke(rgb[i], new object[] { new KeyPressEventArgs('0') });
                            rgb[i].Text = text.Split(',')[i];
                        }
                    else
                        name.Text = text;
                    ok.PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void J6_GeoidLabelGivesTheFixedHeightAndTheEllipsoidChoiceSurvivesReload()
        {
            using (MainFormTests.AnswerDialogs(DialogResult.Yes))
            using (var form = MainFormTests.Open())
            {
                var s = form.setting;
                var ellipsoid = C<RadioButton>(form, "radioButton_output_ellapsoid");
                var box = C<TextBox>(form, "textBox_fixed_geoid");
                // saved: ellipsoid, with a geoid value left in the box; filling the box must not switch to the geoid
                s.geoidHeightUseForProcess = 36.7123;
                Reload(form);
                Assert.Equal("36.7123", box.Text);
                Assert.True(ellipsoid.Checked);
                Assert.False(s.outputElevation);

                C<Label>(form, "label_Geoid_value").Text = "35.1234 (m) ";     // as opening the INS shows it
                Press(C<Label>(form, "label_Geoid_value"));
                Assert.Equal("35.1234", box.Text);
                Assert.True(C<RadioButton>(form, "radioButton_output_fixed_geoid").Checked && s.outputElevation);
                Assert.Equal(35.1234, s.geoidHeightUseForProcess);

                ellipsoid.Checked = true;
                Assert.False(s.outputElevation);
                box.Text = "30";                                              // typing a value selects the fixed geoid
                Assert.True(s.outputElevation);
                Assert.Equal(30, s.geoidHeightUseForProcess);
            }
        }

        [Fact]
        public void J7_WindowAlertsColourAndResetAll()
        {
            using (var form = MainFormTests.Open())
            {
                var s = form.setting;
                var from = C<DateTimePicker>(form, "CalibDateFrom_2");
                var to = C<DateTimePicker>(form, "CalibDateTo_2");
                Label alert = C<Label>(form, "timealert_2"), warn = C<Label>(form, "timewarn_2");
                C<CheckBox>(form, "checkBox_calib2").Checked = true;
                from.Value = new DateTime(2020, 6, 1, 8, 0, 0);
                to.Value = new DateTime(2020, 6, 1, 7, 0, 0);
                Assert.True(alert.Visible);                                   // inverted
                Assert.False(warn.Visible);
                to.Value = new DateTime(2020, 6, 1, 21, 0, 0);
                Assert.False(alert.Visible);
                Assert.True(warn.Visible);                                    // 13 h
                to.Value = new DateTime(2020, 6, 1, 20, 0, 0);
                Assert.False(warn.Visible);                                   // 12 h
                Assert.True(s.filters[1].enabled);
                Assert.Equal(new[] { from.Value, to.Value }, new[] { s.filters[1].outputFromTime, s.filters[1].outputToTime });

                using (Answer("10,20,30")) Press(C<Label>(form, "color_2"));
                Assert.Equal(Color.FromArgb(10, 20, 30), C<Label>(form, "color_2").BackColor);
                Assert.Equal(new[] { 10, 20, 30 }, new[] { s.filters[1].outputColor.r, s.filters[1].outputColor.g, s.filters[1].outputColor.b });

                using (MainFormTests.AnswerDialogs(DialogResult.Yes)) Press(C<Label>(form, "label90"));   // "Reset all"
                Assert.False(C<CheckBox>(form, "checkBox_calib2").Checked || s.filters[1].enabled);
                Assert.Equal(C<DateTimePicker>(form, "CalibDateTo_entire").Value, s.filters[1].outputToTime);
            }
        }

        [Fact]
        public void J8_FiltersReachTheSettingsAndKeepBothIntensityBoundsOnReload()
        {
            using (var form = MainFormTests.Open())
            {
                var s = form.setting;
                Reload(form);                                                 // the boxes as opening the INS leaves them
                C<CheckBox>(form, "checkBox_limit_fov").Checked = true;
                C<CheckBox>(form, "checkBox_limitMin").Checked = true;
                C<CheckBox>(form, "checkBox_limitMax").Checked = true;
                C<CheckBox>(form, "checkBox_intensityFilter").Checked = true;
                C<TextBox>(form, "textBox_fov").Text = "60";
                C<TextBox>(form, "textBox_minLeninMM").Text = "1.5";
                C<TextBox>(form, "textBox_maxLenInMM").Text = "100";
                C<TextBox>(form, "textBox_intensityFilter").Text = "5";
                C<TextBox>(form, "textBox_intensityFilterUpper").Text = "60";
                Assert.True(s.filterFovEnabled && s.filterMinLenEnabled && s.filterMaxLenEnabled && s.filterIntensityEnabled);
                Assert.Equal(new[] { 60, 1.5, 100, 5, 60 }, new[] { s.filterFovValue, s.filterMinLenValue, s.filterMaxLenValue, s.filterIntensityValue, s.filterIntensityMaxValue });

                s.filterIntensityValue = 7;
                s.filterIntensityMaxValue = 90;
                Reload(form);
                Assert.Equal(new[] { 7.0, 90 }, new[] { s.filterIntensityValue, s.filterIntensityMaxValue });

                var quality = C<ComboBox>(form, "comboBox_quality_output");
                quality.SelectedIndex = 3;                                    // "Q3以上"
                Assert.True(s.filterGnssQualityEnabled);
                Assert.Equal(3, s.filterGnssQuality);
                quality.SelectedIndex = 0;                                    // no quality filter
                Assert.False(s.filterGnssQualityEnabled);
                Assert.Equal(0, s.filterGnssQuality);
            }
        }

        [Fact]
        public void J9_FormatsAndModesReachTheSettings()
        {
            using (var form = MainFormTests.Open())
            {
                var s = form.setting;
                foreach (string n in new[] { "xyz", "las", "dbr", "latlonalt" }) C<CheckBox>(form, "checkBox_output_" + n).Checked = true;
                Assert.True(s.exportInXyz && s.exportInLas && s.exportDetailBinaryRow && s.exportInLatLon);
                C<ComboBox>(form, "comboBox_txtFormat").SelectedIndex = 2;
                Assert.Equal("X,Y,Z,I,R,G,B,E,Q,T(.txt)", s.textOutputFormat);
                C<ComboBox>(form, "comboBox_dbrFormat").SelectedIndex = 1;
                Assert.Contains("dbr2", s.dbrOutputFormat);
                C<ComboBox>(form, "comboBox_outputColorMode").SelectedIndex = 4;
                Assert.Equal("Intensity", s.exportColorMode);

                var mpd = C<RadioButton>(form, "mio_radioButton_output_mpd");
                var normal = C<RadioButton>(form, "mio_radioButton_output_normaldata");
                mpd.Checked = true;                                           // adjustment data: time-division colours
                Assert.True(s.outputDataForAdjust && !normal.Checked);
                Assert.Equal("Time Divide Color", s.exportColorMode);
                normal.Checked = true;
                Assert.False(s.outputDataForAdjust || mpd.Checked);
            }
        }

        /// <summary>
        /// A run from the form in ortho-photo mode with the E,Q,T text format: the picture is placed by its world
        /// file (1 m pixels from easting -10, northing 130), red west of easting 0 and blue east of it.
        /// </summary>
        [Fact]
        public void J9_RunColoursPointsFromTheOrthoPhotoByItsWorldFile()
        {
            string dir = NewDir();
            string ins = InputFiles.Ins(dir, "20200601_run.ins", 12, absTime: true);
            InputFiles.Pp(dir, "20200601_run.pp", "20200601_run.ins", 12);
            InputFiles.Scn(dir, "S", 240, true);                         // absolute-UTC mode wants scan numbers past 100
            string bmp = Path.Combine(dir, "o.bmp");
            using (var b = new Bitmap(30, 140))
            {
                using (var g = Graphics.FromImage(b))
                {
                    g.Clear(Color.FromArgb(200, 0, 0));
                    g.FillRectangle(new SolidBrush(Color.FromArgb(0, 0, 200)), 10, 0, 20, 140);
                }
                b.Save(bmp, ImageFormat.Bmp);
            }
            File.WriteAllText(Path.ChangeExtension(bmp, ".bpw"), "1\n0\n0\n-1\n-10\n130\n");
            using (var form = MainFormTests.Open())
            {
                C<TextBox>(form, "textBox_imuDataFile").Text = ins;
                typeof(IlsLiderProcessingMainForm).GetField("selectedEpsg", Private).SetValue(form, 6677);   // as the datum dialog leaves it
                C<TextBox>(form, "textBox_selectedEpsg").Text = "JGD2011 IX";
                C<CheckBox>(form, "checkBox_calib1").Checked = true;
                C<DateTimePicker>(form, "CalibDateFrom_1").Value = InputFiles.T0.AddSeconds(-1);
                C<DateTimePicker>(form, "CalibDateTo_1").Value = InputFiles.T0.AddSeconds(13);
                C<CheckBox>(form, "checkBox_output_xyz").Checked = true;
                C<ComboBox>(form, "comboBox_txtFormat").SelectedIndex = 2;
                using (Answer(bmp)) C<ComboBox>(form, "comboBox_outputColorMode").SelectedIndex = 3;
                Assert.Equal("o.bmp", C<Label>(form, "label_colorSourceFile").Text);
                using (MainFormTests.AnswerDialogs(DialogResult.Yes)) Press(C<Control>(form, "pictureBox_startprocess"));
            }
            string[][] rows = File.ReadAllLines(Directory.GetFiles(Path.Combine(dir, "Result", "Txt")).Single()).Select(l => l.Split(',')).ToArray();
            Assert.Equal(239 * InputFiles.Beams, rows.Length);
            Assert.All(rows, r => Assert.Equal(10, r.Length));
            Assert.All(rows, r => Assert.Equal("1", r[8]));                  // Q of the PP rows
            Assert.All(rows.Where(r => Math.Abs(double.Parse(r[0], CultureInfo.InvariantCulture)) > 1),
                r => Assert.Equal(r[0].StartsWith("-") ? "200,0,0" : "0,0,200", string.Join(",", r, 4, 3)));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void J10_AdjustmentsTypedAndReadFromAClbFile()
        {
            string dir = NewDir(), clb = Path.Combine(dir, "a.clb");
            File.WriteAllText(clb, "HeadingAdjustment=0.3\r\nPitchAdjustment=-0.2\r\nRollAdjustment=0.1\r\n", Encoding.GetEncoding("shift_jis"));
            using (var form = MainFormTests.Open())
            {
                var s = form.setting;
                C<TextBox>(form, "textBox_realtime_calib_sro").Text = "1.5";
                C<TextBox>(form, "textBox_realtime_calib_tva").Text = "-2";
                C<TextBox>(form, "textBox_zOffset").Text = "0.25";
                Assert.Equal(new[] { 1.5, -2, 0.25 }, new[] { s.adjustmentValueSRO, s.adjustmentValueTVA, s.heightOfset });

                using (Answer(clb)) Press(C<Button>(form, "button_readCalib"));
                Assert.Equal("0.3", C<TextBox>(form, "textBox_realtime_calib_heading").Text);
                Assert.Equal(new[] { 0.3, -0.2, 0.1 }, new[] { s.adjustmentValueH, s.adjustmentValueP, s.adjustmentValueR });

                foreach (string n in new[] { "heading", "pitch", "roll" }) C<TextBox>(form, "textBox_realtime_calib_" + n).Text = "0";
                using (Answer(clb))                                           // the same from the Tools menu
                    ((ToolStripMenuItem)typeof(IlsLiderProcessingMainForm).GetField("調整値ファイルを読込CToolStripMenuItem", Private).GetValue(form)).PerformClick();
                Assert.Equal(new[] { 0.3, -0.2, 0.1 }, new[] { s.adjustmentValueH, s.adjustmentValueP, s.adjustmentValueR });
            }
            Directory.Delete(dir, true);
        }
    }
}
