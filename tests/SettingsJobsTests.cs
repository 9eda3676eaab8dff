/*
 * Sets the main window's controls one by one and checks that each change lands in form.setting,
 * the object the export code reads. Reload calls the private setControlValuesFromSetting to push
 * the settings back into the controls, as opening an INS does, so the tests can show that values
 * survive that round trip. Each test opens its own form through MainFormTests, and AnswerDialogs
 * answers any dialog on the way. The ortho-photo test also runs a full export and reads the text
 * output, and the last test reads adjustments from a .clb file through both the button and the
 * menu.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window's settings jobs driven through its controls: each choice reaches the settings
    /// object that MainProcess and ExportManager read.
    /// </summary>
    public class SettingsJobsTests
    {
        /// <summary>Settings pushed back into the controls, as opening the INS file does.</summary>
        static void Reload(Form f) => MainFormTests.CallPrivate(f, "setControlValuesFromSetting");

        [Fact]
        public void GeoidLabelGivesTheFixedHeightAndTheEllipsoidChoiceSurvivesReload()
        {
            // Every dialog in this test is answered Yes.
            using (MainFormTests.AnswerDialogs(DialogResult.Yes))
            using (var form = MainFormTests.Open())
            {
                var s = form.setting;
                var ellipsoid = MainFormTests.Find<RadioButton>(form, "radioButton_output_ellapsoid");
                var box = MainFormTests.Find<TextBox>(form, "textBox_fixed_geoid");
                // saved: ellipsoid, with a geoid value left in the box; filling the box must not switch to the geoid
                s.geoidHeightUseForProcess = 36.7123;
                Reload(form);
                Assert.Equal("36.7123", box.Text);
                Assert.True(ellipsoid.Checked);
                Assert.False(s.outputElevation);

                // The label's text carries a unit suffix; clicking it must copy only the number
                // into the box.
                MainFormTests.Find<Label>(form, "label_Geoid_value").Text = "35.1234 (m) ";     // as opening the INS shows it
                MainFormTests.Click(form, "label_Geoid_value");
                Assert.Equal("35.1234", box.Text);
                Assert.True(MainFormTests.Find<RadioButton>(form, "radioButton_output_fixed_geoid").Checked && s.outputElevation);
                // The click also stores the number as the height used for processing.
                Assert.Equal(35.1234, s.geoidHeightUseForProcess);

                // Going back to the ellipsoid turns elevation output off again.
                ellipsoid.Checked = true;
                Assert.False(s.outputElevation);
                box.Text = "30";                                              // typing a value selects the fixed geoid
                Assert.True(s.outputElevation);
                Assert.Equal(30, s.geoidHeightUseForProcess);
            }
        }

        [Fact]
        public void WindowAlertsColourAndResetAll()
        {
            using (var form = MainFormTests.Open())
            {
                var s = form.setting;
                var from = MainFormTests.Find<DateTimePicker>(form, "CalibDateFrom_2");
                var to = MainFormTests.Find<DateTimePicker>(form, "CalibDateTo_2");
                Label alert = MainFormTests.Find<Label>(form, "timealert_2"), warn = MainFormTests.Find<Label>(form, "timewarn_2");
                // Control names count windows from 1 while filters count from 0, so
                // checkBox_calib2 drives filters[1].
                MainFormTests.Find<CheckBox>(form, "checkBox_calib2").Checked = true;
                from.Value = new DateTime(2020, 6, 1, 8, 0, 0);
                // An end one hour before the start shows the alert and hides the warning.
                to.Value = new DateTime(2020, 6, 1, 7, 0, 0);
                Assert.True(alert.Visible);                                   // inverted
                Assert.False(warn.Visible);
                // 13 h from 08:00 shows the warning and 12 h does not, so a span of exactly 12 h
                // is still accepted.
                to.Value = new DateTime(2020, 6, 1, 21, 0, 0);
                Assert.False(alert.Visible);
                Assert.True(warn.Visible);                                    // 13 h
                to.Value = new DateTime(2020, 6, 1, 20, 0, 0);
                Assert.False(warn.Visible);                                   // 12 h
                Assert.True(s.filters[1].enabled);
                // The window's times in the settings follow the pickers.
                Assert.Equal(new[] { from.Value, to.Value }, new[] { s.filters[1].outputFromTime, s.filters[1].outputToTime });

                // The colour dialog is answered with 10, 20, 30, which must reach both the label
                // and the filter's colour.
                using (MainFormTests.AnswerDialogs(answer: MainFormTests.AnswerColourDialog("10,20,30"))) MainFormTests.Click(form, "color_2");
                Assert.Equal(Color.FromArgb(10, 20, 30), MainFormTests.Find<Label>(form, "color_2").BackColor);
                Assert.Equal(new[] { 10, 20, 30 }, new[] { s.filters[1].outputColor.r, s.filters[1].outputColor.g, s.filters[1].outputColor.b });

                using (MainFormTests.AnswerDialogs(DialogResult.Yes)) MainFormTests.Click(form, "label90");   // "Reset all"
                // After the reset the window is off and its end is set back to the whole-run end
                // shown in CalibDateTo_entire.
                Assert.False(MainFormTests.Find<CheckBox>(form, "checkBox_calib2").Checked || s.filters[1].enabled);
                Assert.Equal(MainFormTests.Find<DateTimePicker>(form, "CalibDateTo_entire").Value, s.filters[1].outputToTime);
            }
        }

        [Fact]
        public void FiltersReachTheSettingsAndKeepBothIntensityBoundsOnReload()
        {
            using (var form = MainFormTests.Open())
            {
                var s = form.setting;
                // Reload runs first, so the boxes hold what opening an INS leaves before the new
                // values are typed.
                Reload(form);                                                 // the boxes as opening the INS leaves them
                MainFormTests.Find<CheckBox>(form, "checkBox_limit_fov").Checked = true;
                MainFormTests.Find<CheckBox>(form, "checkBox_limitMin").Checked = true;
                MainFormTests.Find<CheckBox>(form, "checkBox_limitMax").Checked = true;
                MainFormTests.Find<CheckBox>(form, "checkBox_intensityFilter").Checked = true;
                MainFormTests.Find<TextBox>(form, "textBox_fov").Text = "60";
                MainFormTests.Find<TextBox>(form, "textBox_minLeninMM").Text = "1.5";
                MainFormTests.Find<TextBox>(form, "textBox_maxLenInMM").Text = "100";
                MainFormTests.Find<TextBox>(form, "textBox_intensityFilter").Text = "5";
                MainFormTests.Find<TextBox>(form, "textBox_intensityFilterUpper").Text = "60";
                // Every filter check box and text box reaches its setting.
                Assert.True(s.filterFovEnabled && s.filterMinLenEnabled && s.filterMaxLenEnabled && s.filterIntensityEnabled);
                Assert.Equal(new[] { 60, 1.5, 100, 5, 60 }, new[] { s.filterFovValue, s.filterMinLenValue, s.filterMaxLenValue, s.filterIntensityValue, s.filterIntensityMaxValue });

                // Both bounds are changed in the settings and then reloaded, to check that filling
                // one box does not overwrite the other: 7 and 90 must both survive.
                s.filterIntensityValue = 7;
                s.filterIntensityMaxValue = 90;
                Reload(form);
                Assert.Equal(new[] { 7.0, 90 }, new[] { s.filterIntensityValue, s.filterIntensityMaxValue });

                var quality = MainFormTests.Find<ComboBox>(form, "comboBox_quality_output");
                quality.SelectedIndex = 3;                                    // "Q3以上"
                Assert.True(s.filterGnssQualityEnabled);
                Assert.Equal(3, s.filterGnssQuality);
                // Index 0 turns the quality filter off and resets its value to 0.
                quality.SelectedIndex = 0;                                    // no quality filter
                Assert.False(s.filterGnssQualityEnabled);
                Assert.Equal(0, s.filterGnssQuality);
            }
        }

        [Fact]
        public void FormatsAndModesReachTheSettings()
        {
            using (var form = MainFormTests.Open())
            {
                var s = form.setting;
                // Each output check box sets its own export flag.
                foreach (string n in new[] { "xyz", "las", "dbr", "latlonalt" }) MainFormTests.Find<CheckBox>(form, "checkBox_output_" + n).Checked = true;
                Assert.True(s.exportInXyz && s.exportInLas && s.exportDetailBinaryRow && s.exportInLatLon);
                MainFormTests.Find<ComboBox>(form, "comboBox_txtFormat").SelectedIndex = 2;
                // Index 2 is the ten-column format that the ortho-photo test below reads.
                Assert.Equal("X,Y,Z,I,R,G,B,E,Q,T(.txt)", s.textOutputFormat);
                MainFormTests.Find<ComboBox>(form, "comboBox_dbrFormat").SelectedIndex = 1;
                Assert.Contains("dbr2", s.dbrOutputFormat);
                MainFormTests.Find<ComboBox>(form, "comboBox_outputColorMode").SelectedIndex = 4;
                Assert.Equal("Intensity", s.exportColorMode);

                var mpd = MainFormTests.Find<RadioButton>(form, "mio_radioButton_output_mpd");
                var normal = MainFormTests.Find<RadioButton>(form, "mio_radioButton_output_normaldata");
                mpd.Checked = true;                                           // adjustment data: time-division colours
                Assert.True(s.outputDataForAdjust && !normal.Checked);
                Assert.Equal("Time Divide Color", s.exportColorMode);
                // Switching back to normal data clears the adjustment flag and unchecks the other
                // button.
                normal.Checked = true;
                Assert.False(s.outputDataForAdjust || mpd.Checked);
            }
        }

        /// <summary>
        /// A run from the form in ortho-photo mode with the E,Q,T text format: the picture is placed by its world
        /// file (1 m pixels from easting -10, northing 130), red west of easting 0 and blue east of it.
        /// </summary>
        [Fact]
        public void RunColoursPointsFromTheOrthoPhotoByItsWorldFile() => MainFormTests.InTempFolder(dir =>
        {
            // Twelve seconds of INS, with a PP made for that same INS so the run accepts it.
            string ins = InputFiles.Ins(dir, "20200601_run.ins", 12, absTime: true);
            InputFiles.Pp(dir, "20200601_run.pp", "20200601_run.ins", 12);
            InputFiles.Scn(dir, "S", 240, true);                         // absolute-UTC mode wants scan numbers past 100
            string bmp = Path.Combine(dir, "o.bmp");
            // The 30 by 140 bitmap is red in its left 10 pixel columns and blue in the other 20.
            using (var b = new Bitmap(30, 140))
            {
                using (var g = Graphics.FromImage(b))
                {
                    g.Clear(Color.FromArgb(200, 0, 0));
                    g.FillRectangle(new SolidBrush(Color.FromArgb(0, 0, 200)), 10, 0, 20, 140);
                }
                b.Save(bmp, ImageFormat.Bmp);
            }
            // A world file with 1 m pixels, no rotation and northing falling down the rows, with
            // its upper-left corner at easting -10 and northing 130; column 10 therefore starts at
            // easting -10 + 10 = 0.
            File.WriteAllText(Path.ChangeExtension(bmp, ".bpw"), "1\n0\n0\n-1\n-10\n130\n");
            using (var form = MainFormTests.Open())
            {
                MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins;
                MainFormTests.SetPrivateField(form, "selectedEpsg", 6677);   // as the datum dialog leaves it
                MainFormTests.Find<TextBox>(form, "textBox_selectedEpsg").Text = "JGD2011 IX";
                // Window 1 covers T0 - 1 s to T0 + 13 s, so the whole 12 s run falls inside it.
                MainFormTests.Find<CheckBox>(form, "checkBox_calib1").Checked = true;
                MainFormTests.Find<DateTimePicker>(form, "CalibDateFrom_1").Value = InputFiles.T0.AddSeconds(-1);
                MainFormTests.Find<DateTimePicker>(form, "CalibDateTo_1").Value = InputFiles.T0.AddSeconds(13);
                MainFormTests.Find<CheckBox>(form, "checkBox_output_xyz").Checked = true;
                MainFormTests.Find<ComboBox>(form, "comboBox_txtFormat").SelectedIndex = 2;
                // Choosing colour mode 3 opens a file dialog, answered with the bitmap; the label
                // then shows its name.
                using (MainFormTests.AnswerDialogs(answer: MainFormTests.AnswerFileDialog(bmp))) MainFormTests.Find<ComboBox>(form, "comboBox_outputColorMode").SelectedIndex = 3;
                Assert.Equal("o.bmp", MainFormTests.Find<Label>(form, "label_colorSourceFile").Text);
                // Every question the run asks is answered Yes.
                using (MainFormTests.AnswerDialogs(DialogResult.Yes)) MainFormTests.Click(form, "pictureBox_startprocess");
            }
            // The run leaves a single text file under Result/Txt.
            string[][] rows = File.ReadAllLines(Directory.GetFiles(Path.Combine(dir, "Result", "Txt")).Single()).Select(l => l.Split(',')).ToArray();
            // The expected count is 239 rows for each beam in InputFiles.Beams.
            Assert.Equal(239 * InputFiles.Beams, rows.Length);
            Assert.All(rows, r => Assert.Equal(10, r.Length));
            Assert.All(rows, r => Assert.Equal("1", r[8]));                  // Q of the PP rows
            // Points within 1 m of easting 0 are skipped because they can fall in the pixel column
            // at the colour boundary; every other point must be red if X is negative and blue if
            // not, read from R, G, B at positions 4 to 6.
            Assert.All(rows.Where(r => Math.Abs(double.Parse(r[0], CultureInfo.InvariantCulture)) > 1),
                r => Assert.Equal(r[0].StartsWith("-") ? "200,0,0" : "0,0,200", string.Join(",", r, 4, 3)));
        });

        [Fact]
        public void AdjustmentsTypedAndReadFromAClbFile() => MainFormTests.InTempFolder(dir =>
        {
            string clb = Path.Combine(dir, "a.clb");
            // The file is written in Shift_JIS with CRLF line ends, one key=value line per
            // adjustment.
            File.WriteAllText(clb, "HeadingAdjustment=0.3\r\nPitchAdjustment=-0.2\r\nRollAdjustment=0.1\r\n", Encoding.GetEncoding("shift_jis"));
            using (var form = MainFormTests.Open())
            {
                var s = form.setting;
                // Typed SRO, TVA and height offset reach their settings at once.
                MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_sro").Text = "1.5";
                MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_tva").Text = "-2";
                MainFormTests.Find<TextBox>(form, "textBox_zOffset").Text = "0.25";
                Assert.Equal(new[] { 1.5, -2, 0.25 }, new[] { s.adjustmentValueSRO, s.adjustmentValueTVA, s.heightOfset });

                // The button opens a file dialog, answered with the .clb, and the values fill both
                // the boxes and the settings.
                using (MainFormTests.AnswerDialogs(answer: MainFormTests.AnswerFileDialog(clb))) MainFormTests.Click(form, "button_readCalib");
                Assert.Equal("0.3", MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_heading").Text);
                Assert.Equal(new[] { 0.3, -0.2, 0.1 }, new[] { s.adjustmentValueH, s.adjustmentValueP, s.adjustmentValueR });

                // The boxes are zeroed first, so the menu path must bring 0.3, -0.2 and 0.1 back
                // by itself.
                foreach (string n in new[] { "heading", "pitch", "roll" }) MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_" + n).Text = "0";
                using (MainFormTests.AnswerDialogs(answer: MainFormTests.AnswerFileDialog(clb)))   // the same from the Tools menu
                    MainFormTests.PrivateField<ToolStripMenuItem>(form, "調整値ファイルを読込CToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { 0.3, -0.2, 0.1 }, new[] { s.adjustmentValueH, s.adjustmentValueP, s.adjustmentValueR });
            }
        });
    }
}
