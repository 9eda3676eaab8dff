/*
 * Drives the main form's opening jobs end to end: InputFiles writes an INS log, its PP and its
 * scanner files into a temp folder, MainFormTests opens the form, and each test sets text boxes or
 * calls handlers as a user would. Setting the INS box triggers the search for the PP and scan
 * files, the span and centre, the output folder and the .prs, so it comes first in each test.
 * Dialogs wraps each action so that every modal window is answered and recorded, which lets a test
 * assert exactly which messages appeared and in what order. The last tests open the form twice to
 * show that values saved to the .prs return when the same INS is opened again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OpenTKLib;
using weltaRix;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main form's opening jobs: the INS log, the PP and scanner files, the output folder, the
    /// datum, and the settings that come back from the .prs when the INS is opened again.
    /// </summary>
    public class OpenJobsTests
    {
        /// <summary>
        /// Length of the generated logs in seconds; the INS span and centre assertions are derived
        /// from it.
        /// </summary>
        const double Seconds = 12;

        /// <summary>
        /// Runs act, answering every modal window it opens with `answer` after `pick` has acted on it; returns
        /// each window as "type:caption:message" (the message of Mono's message boxes).
        /// </summary>
        static List<string> Dialogs(Action act, DialogResult answer = DialogResult.OK, Action<Form> pick = null)
        {
            // Each window is recorded as it opens, before pick acts on it and before AnswerDialogs
            // answers it, so the list keeps the order of appearance.
            var seen = new List<string>();
            using (MainFormTests.AnswerDialogs(answer, f =>
            {
                // msgbox_text is read by reflection; on a form without that field GetField yields
                // null, the ?. passes the null on, and concatenation turns it into an empty
                // message part.
                seen.Add(f.GetType().Name + ":" + f.Text + ":" + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                pick?.Invoke(f);
                return false;
            }))
                act();
            return seen;
        }

        /// <summary>
        /// Expected texts come from the same language table the form uses, so the assertions hold
        /// whatever the current wording is.
        /// </summary>
        static string Msg(string key) => languageManager.getStr(key);

        /// <summary>A message box as Dialogs notes it.</summary>
        static string Box(string captionKey, string messageKey) => "MessageBoxForm:" + Msg(captionKey) + ":" + Msg(messageKey);

        /// <summary>The INS (absolute-UTC) with its PP and two scan files beside it.</summary>
        static string MakeInputs(string dir)
        {
            // The INS is written in absolute-UTC mode, and the PP names the INS it belongs to so
            // the form accepts it; the second scan file gets the extra argument 240.
            string ins = InputFiles.Ins(dir, "20200601_run.ins", Seconds, true);
            InputFiles.Pp(dir, "20200601_run.pp", "20200601_run.ins", Seconds);
            InputFiles.Scn(dir, "S", 10, true);
            InputFiles.Scn(dir, "S", 10, true, 240);
            return ins;
        }

        [Fact]
        public void OpeningTheInsFindsItsFilesAndShowsSpanCentreGeoidAndOutputFolder() => MainFormTests.InTempFolder(dir =>
        {
            string ins = MakeInputs(dir);
            var geoid = new GeoidMapFast(Path.GetDirectoryName(Application.ExecutablePath) + "\\gsigeo2011_ver2.asc");
            using (var form = MainFormTests.Open())
            {
                // Setting Text raises the form's change handler, which does the whole opening job;
                // an empty list shows it ran without a single message box.
                Assert.Empty(Dialogs(() => MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins));
                Assert.Equal(Path.Combine(dir, "20200601_run.pp"), MainFormTests.Find<TextBox>(form, "textBox_imuDataPPFile").Text);
                // The scan box lists one name per line; the names are sorted so the check doesn't
                // depend on the order the form lists them in.
                Assert.Equal(new[] { "S__20200601_030010.scn", "S__20200601_030022.scn" },
                    MainFormTests.Find<TextBox>(form, "textBox_scannerDataFile").Text.Split(new[] { "\r\n" }, 0).OrderBy(s => s));
                // Opening the INS creates its .prs under Setting, named after the INS.
                Assert.True(File.Exists(Path.Combine(dir, "Setting", "20200601_run.prs")));
                // The span runs from 2 s before T0 to Seconds + 3 s after it, 17 s in all; the
                // centre latitude below uses these same two ends.
                Assert.Equal("2020/06/01  03:00:08 - 03:00:25", MainFormTests.Find<Label>(form, "label_instime").Text);
                double[] c = MainFormTests.Find<TextBox>(form, "textBox_range").Text.Split(',').Select(double.Parse).ToArray();
                // The centre latitude is the mean of the first and last INS latitudes; the
                // longitude is compared with Lon0 to 6 places.
                Assert.Equal((InputFiles.LatAt(InputFiles.T0.AddSeconds(-2)) + InputFiles.LatAt(InputFiles.T0.AddSeconds(Seconds + 3))) / 2, c[0], 4);
                Assert.Equal(InputFiles.Lon0, c[1], 6);
                // textBox_range2 holds each coordinate as space-separated degrees, minutes and
                // seconds; d + m/60 + s/3600 must give the decimal value back to 5 places.
                double[][] dms = MainFormTests.Find<TextBox>(form, "textBox_range2").Text.Split(',').Select(s => s.Trim().Split(' ').Select(double.Parse).ToArray()).ToArray();
                for (int i = 0; i < 2; i++) Assert.Equal(c[i], dms[i][0] + dms[i][1] / 60 + dms[i][2] / 3600, 5);
                // With no folder chosen, the output folder defaults to Result beside the INS.
                Assert.Equal(dir + "\\Result", MainFormTests.Find<TextBox>(form, "textBox_outputFolder").Text);
                Assert.Equal(" ", MainFormTests.Find<Label>(form, "label_Geoid_value").Text);      // the shipped grid has no values

                // a grid with a value around the centre: opened again (same form), the value is shown to 0.1 mm
                int la = (int)Math.Floor((c[0] - 20) * 60), lo = (int)Math.Floor((c[1] - 120) / 0.025);
                // The grid is static and shared by every form, so the four cells are saved here
                // and put back in finally.
                var old = new[] { GeoidMapFast.geoid[la, lo], GeoidMapFast.geoid[la, lo + 1], GeoidMapFast.geoid[la + 1, lo], GeoidMapFast.geoid[la + 1, lo + 1] };
                try
                {
                    // Giving all four corners around the centre one value makes the shown value
                    // that value, wherever the centre lies in the cell.
                    GeoidMapFast.geoid[la, lo] = GeoidMapFast.geoid[la, lo + 1] = GeoidMapFast.geoid[la + 1, lo] = GeoidMapFast.geoid[la + 1, lo + 1] = 36.71234;
                    // Clearing the box first is needed: assigning the same text again would raise
                    // no change event, so the INS would not be opened again.
                    MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = "";
                    MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins;
                    Assert.Equal("36.7123 (m) ", MainFormTests.Find<Label>(form, "label_Geoid_value").Text);
                    // The stored height is 36.7123, matching the label rather than the 36.71234
                    // held in the grid.
                    Assert.Equal(36.7123, form.setting.geoidHeightAtSurverCenter);
                    // Opening the INS again finds the same PP again.
                    Assert.Equal(Path.Combine(dir, "20200601_run.pp"), MainFormTests.Find<TextBox>(form, "textBox_imuDataPPFile").Text);
                }
                finally
                {
                    GeoidMapFast.geoid[la, lo] = old[0]; GeoidMapFast.geoid[la, lo + 1] = old[1]; GeoidMapFast.geoid[la + 1, lo] = old[2]; GeoidMapFast.geoid[la + 1, lo + 1] = old[3];
                }
            }
        });

        [Fact]
        public void AFolderOnTheCommandLineOpensItsOnlyIns() => MainFormTests.InTempFolder(dir =>
        {
            string ins = MakeInputs(dir);
            // An empty subfolder gives the case of a folder with no INS in it.
            string empty = Directory.CreateDirectory(Path.Combine(dir, "empty")).FullName;
            using (var form = MainFormTests.Open())
            {
                // The command-line folder is set through the private field and the load handler is
                // called directly, as a start with a folder argument would run it.
                MainFormTests.SetPrivateField(form, "startINSFoldername", empty);
                // With no INS in the folder a single box appears, using the same key for its
                // caption and its message.
                Assert.Equal(new[] { Box("NoImuDataInFolder_en", "NoImuDataInFolder_en") }, Dialogs(() => MainFormTests.CallHandler(form, "OpenTKTestForm_Load")));
                MainFormTests.SetPrivateField(form, "startINSFoldername", dir);
                // With exactly one INS in dir, the load opens it without any message.
                Assert.Empty(Dialogs(() => MainFormTests.CallHandler(form, "OpenTKTestForm_Load")));
                Assert.Equal(ins, MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text);
                Assert.Equal(ins, form.setting.insFileFullPath);
            }
        });

        [Fact]
        public void APpMadeForAnotherInsIsRefused() => MainFormTests.InTempFolder(dir =>
        {
            string ins = InputFiles.Ins(dir, "20200601_run.ins", Seconds, true);
            // The PPs sit in their own folder so opening the INS cannot pick the right one up by
            // itself, which leaves the PP box empty.
            string pps = Directory.CreateDirectory(Path.Combine(dir, "pp")).FullName;
            string other = InputFiles.Pp(pps, "20200601_other.pp", "20200601_other.ins", Seconds);
            string right = InputFiles.Pp(pps, "20200601_run.pp", "20200601_run.ins", Seconds);
            using (var form = MainFormTests.Open())
            {
                MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins;
                var box = MainFormTests.Find<TextBox>(form, "textBox_imuDataPPFile");
                var mpd = MainFormTests.Find<Control>(form, "mio_radioButton_output_mpd");
                Assert.Equal("", box.Text);
                // A PP written for another INS name brings one error box and is cleared from both
                // the box and the settings.
                Assert.Equal(new[] { Box("Error_en", "PPandINSmismatch_en") }, Dialogs(() => box.Text = other));
                Assert.Equal("", box.Text);
                Assert.Equal("", form.setting.insPPFileFullPath);
                Assert.False(mpd.Enabled);          // adjustment data needs a PP

                // The PP that names this INS is taken without a message and enables the
                // adjustment-data choice again.
                Assert.Empty(Dialogs(() => box.Text = right));
                Assert.Equal(right, form.setting.insPPFileFullPath);
                Assert.True(mpd.Enabled);
            }
        });

        [Fact]
        public void ScannerFilesPickedElsewhereAreAllTakenAndAMissingOneStopsTheRun() => MainFormTests.InTempFolder(dir =>
        {
            string ins = InputFiles.Ins(dir, "20200601_run.ins", Seconds, true);
            string scans = Directory.CreateDirectory(Path.Combine(dir, "scans")).FullName;
            // The scans sit apart from the INS so the form cannot find them itself; only the box
            // supplies them.
            var picked = new[] { InputFiles.Scn(scans, "S", 10, true), InputFiles.Scn(scans, "S", 10, true, 240) };
            using (var form = MainFormTests.Open())
            {
                MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins;
                ((CheckBox)MainFormTests.Find<Control>(form, "checkBox_output_las")).Checked = true;
                var box = MainFormTests.Find<TextBox>(form, "textBox_scannerDataFile");
                box.Text = string.Join(Environment.NewLine, picked);       // as the picker writes them
                // The settings hold one entry for each line of the box, in the same order.
                Assert.Equal(picked, form.setting.scanFilePathes.Select(s => s.Trim()));
                // the run finds them all and goes on to ask for the datum (answered with no choice)
                var seen = Dialogs(() => MainFormTests.CallHandler(form, "button1_Click_2"), DialogResult.Yes);
                // Reaching projectionSelect shows that the run went past the scanner-file check.
                Assert.DoesNotContain(seen, s => s.Contains(Msg("ScannerDataDoesNotExist_en")));
                Assert.Contains(seen, s => s.StartsWith("projectionSelect:"));

                // A third path names a file that was never written, so the run must stop at the
                // scanner check.
                box.Text = string.Join(Environment.NewLine, picked.Concat(new[] { Path.Combine(scans, "S__20200601_040000.scn") }));
                seen = Dialogs(() => MainFormTests.CallHandler(form, "button1_Click_2"), DialogResult.Yes);
                // The missing file is named by its file name alone, after the message.
                Assert.Contains(seen, s => s.EndsWith(Msg("ScannerDataDoesNotExist_en") + ":S__20200601_040000.scn"));
                // The run stops before the datum dialog is shown.
                Assert.DoesNotContain(seen, s => s.StartsWith("projectionSelect:"));
            }
        });

        [Fact]
        public void TheChosenOutputFolderIsKeptAndComesBack() => MainFormTests.InTempFolder(dir =>
        {
            string ins = MakeInputs(dir);
            string outDir = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
            using (var form = MainFormTests.Open())
            {
                MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins;
                var box = MainFormTests.Find<TextBox>(form, "textBox_outputFolder");
                // the button opens the folder picker; cancelled, nothing changes
                Assert.Single(Dialogs(() => MainFormTests.CallHandler(form, "button_selectOutputFolder_Click"), DialogResult.Cancel));
                Assert.Equal(dir + "\\Result", box.Text);
                // A path that does not exist stays in the box but is not stored, which leaves the
                // setting empty.
                box.Text = Path.Combine(dir, "none");                         // not a folder: not kept
                Assert.Equal("", form.setting.outputFolder);
                box.Text = outDir;                                            // as the picker writes it
                Assert.Equal(outDir, form.setting.outputFolder);
                // Ticking window 2 gives one more value to check after the form is opened again.
                MainFormTests.Find<CheckBox>(form, "checkBox_calib2").Checked = true;
            }
            // opened again with no datum chosen: the folder and the other values come back
            using (var form = MainFormTests.Open())
            {
                // A fresh form knows nothing until the INS is opened, which reads the .prs saved
                // by the first form.
                MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins;
                Assert.Equal(outDir, MainFormTests.Find<TextBox>(form, "textBox_outputFolder").Text);
                Assert.True(MainFormTests.Find<CheckBox>(form, "checkBox_calib2").Checked);
                // No datum was chosen in the first form, so epsg stays 0.
                Assert.Equal(0, form.setting.epsg);
            }
        });

        [Fact]
        public void TheDatumListedIsKeptAndARunWithoutOneAsksForIt() => MainFormTests.InTempFolder(dir =>
        {
            string ins = MakeInputs(dir);
            using (var form = MainFormTests.Open())
            {
                MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins;
                ((CheckBox)MainFormTests.Find<Control>(form, "checkBox_output_las")).Checked = true;
                List<int> codes = null;
                // The pick callback acts only on the datum list; the error box shown before it is
                // simply answered OK.
                var seen = Dialogs(() => MainFormTests.CallHandler(form, "button1_Click_2"), DialogResult.OK, f =>
                {
                    if (!(f is projectionSelect)) return;
                    // Each list item carries its EPSG code in Tag; the codes are read before a
                    // pick is made.
                    codes = f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => (int)i.Tag).ToList();
                    MainFormTests.PickDatum(f, 6677);
                });
                // A run without a datum first says so, then opens projectionSelect, whose caption
                // ends after "EPSG:" because no code is chosen yet.
                Assert.Equal(new[] { Box("Error_en", "NodatumspecifiedSelectOne_en"), "projectionSelect:EPSG:" }, seen);
                // The list must hold at least 2443 to 2461 and 6669 to 6687, nineteen codes in
                // each range.
                Assert.Subset(new HashSet<int>(codes), new HashSet<int>(Enumerable.Range(2443, 19).Concat(Enumerable.Range(6669, 19))));
                Assert.Equal(proj4wrapper.EPSG[6677].projName, MainFormTests.Find<TextBox>(form, "textBox_selectedEpsg").Text);
                Assert.Equal(6677, form.setting.epsg);

                // label91 opens the list again; another code replaces it and is saved
                Dialogs(() => MainFormTests.Click(form, "label91"), DialogResult.OK, f => MainFormTests.PickDatum(f, 2451));
                Assert.Equal(2451, form.setting.epsg);
                // The datum is stored both as the number and as its text in outputDatum.
                Assert.Equal("2451", form.setting.outputDatum);
            }
        });

        [Fact]
        public void ValuesChosenComeBackWhenTheInsIsOpenedAgain() => MainFormTests.InTempFolder(dir =>
        {
            string ins = MakeInputs(dir);
            // One window, from 1 s to 5 s after T0, is set in pass 0 and expected back in pass 1.
            DateTime from = InputFiles.T0.AddSeconds(1), to = InputFiles.T0.AddSeconds(5);
            // Pass 0 sets values through the controls and pass 1 only opens the INS, yet both
            // passes run the same assertions, so pass 1 proves that each value came back from the
            // .prs.
            for (int pass = 0; pass < 2; pass++)
                using (var form = MainFormTests.Open())
                {
                    MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins;
                    if (pass == 0)
                    {
                        // Here the datum is chosen through its label, with the dialog answered by
                        // 6677.
                        Dialogs(() => MainFormTests.CallHandler(form, "label_selectepsg_Click"), DialogResult.OK, f => MainFormTests.PickDatum(f, 6677));
                        MainFormTests.Find<TextBox>(form, "textBox_fixed_geoid").Text = "12.5";
                        MainFormTests.Find<RadioButton>(form, "radioButton_output_ellapsoid").Checked = true;
                        MainFormTests.Find<CheckBox>(form, "checkBox_calib3").Checked = true;
                        MainFormTests.Find<DateTimePicker>(form, "CalibDateTo_3").Value = to;
                        MainFormTests.Find<DateTimePicker>(form, "CalibDateFrom_3").Value = from;
                        MainFormTests.Find<Label>(form, "color_3").BackColor = Color.FromArgb(1, 2, 3);
                        MainFormTests.Find<CheckBox>(form, "checkBox_limit_fov").Checked = MainFormTests.Find<CheckBox>(form, "checkBox_limitMin").Checked = MainFormTests.Find<CheckBox>(form, "checkBox_limitMax").Checked = MainFormTests.Find<CheckBox>(form, "checkBox_intensityFilter").Checked = true;
                        MainFormTests.Find<TextBox>(form, "textBox_fov").Text = "60";
                        MainFormTests.Find<TextBox>(form, "textBox_minLeninMM").Text = "1.5";
                        MainFormTests.Find<TextBox>(form, "textBox_maxLenInMM").Text = "90";
                        MainFormTests.Find<TextBox>(form, "textBox_intensityFilterUpper").Text = "70";
                        MainFormTests.Find<TextBox>(form, "textBox_intensityFilter").Text = "5";
                        MainFormTests.Find<ComboBox>(form, "comboBox_quality_output").SelectedIndex = 3;
                        MainFormTests.Find<CheckBox>(form, "checkBox_output_xyz").Checked = MainFormTests.Find<CheckBox>(form, "checkBox_output_dbr").Checked = true;
                        MainFormTests.Find<ComboBox>(form, "comboBox_txtFormat").SelectedIndex = 2;
                        MainFormTests.Find<ComboBox>(form, "comboBox_dbrFormat").SelectedIndex = 1;
                        MainFormTests.Find<ComboBox>(form, "comboBox_outputColorMode").SelectedIndex = 4;
                        MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_heading").Text = "0.1";
                        MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_pitch").Text = "-0.2";
                        MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_roll").Text = "0.3";
                        MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_sro").Text = "4";
                        MainFormTests.Find<TextBox>(form, "textBox_zOffset").Text = "0.25";
                    }
                    Assert.Equal(proj4wrapper.EPSG[6677].projName, MainFormTests.Find<TextBox>(form, "textBox_selectedEpsg").Text);
                    Assert.True(MainFormTests.Find<RadioButton>(form, "radioButton_output_ellapsoid").Checked);
                    Assert.False(form.setting.outputElevation);
                    Assert.Equal("12.5", MainFormTests.Find<TextBox>(form, "textBox_fixed_geoid").Text);
                    Assert.True(MainFormTests.Find<CheckBox>(form, "checkBox_calib3").Checked);
                    // Window 2 and LAS output were never set, so they must stay off rather than
                    // follow their neighbours.
                    Assert.False(MainFormTests.Find<CheckBox>(form, "checkBox_calib2").Checked);
                    Assert.Equal(from, MainFormTests.Find<DateTimePicker>(form, "CalibDateFrom_3").Value);
                    Assert.Equal(to, MainFormTests.Find<DateTimePicker>(form, "CalibDateTo_3").Value);
                    Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), MainFormTests.Find<Label>(form, "color_3").BackColor.ToArgb());
                    Assert.True(MainFormTests.Find<CheckBox>(form, "checkBox_limit_fov").Checked && MainFormTests.Find<CheckBox>(form, "checkBox_limitMin").Checked && MainFormTests.Find<CheckBox>(form, "checkBox_limitMax").Checked && MainFormTests.Find<CheckBox>(form, "checkBox_intensityFilter").Checked);
                    // Both the box texts and the parsed setting values are checked, so a value
                    // lost in either place fails.
                    Assert.Equal(new[] { "60", "1.5", "90", "5", "70" }, new[] { "fov", "minLeninMM", "maxLenInMM", "intensityFilter", "intensityFilterUpper" }.Select(n => MainFormTests.Find<TextBox>(form, "textBox_" + n).Text));
                    Assert.Equal(new[] { 60, 1.5, 90, 5, 70 }, new[] { form.setting.filterFovValue, form.setting.filterMinLenValue, form.setting.filterMaxLenValue, form.setting.filterIntensityValue, form.setting.filterIntensityMaxValue });
                    Assert.Equal(3, MainFormTests.Find<ComboBox>(form, "comboBox_quality_output").SelectedIndex);
                    Assert.Equal(3, form.setting.filterGnssQuality);
                    Assert.True(MainFormTests.Find<CheckBox>(form, "checkBox_output_xyz").Checked && MainFormTests.Find<CheckBox>(form, "checkBox_output_dbr").Checked);
                    Assert.False(MainFormTests.Find<CheckBox>(form, "checkBox_output_las").Checked);
                    Assert.Equal(2, MainFormTests.Find<ComboBox>(form, "comboBox_txtFormat").SelectedIndex);
                    Assert.Equal(1, MainFormTests.Find<ComboBox>(form, "comboBox_dbrFormat").SelectedIndex);
                    Assert.Equal(4, MainFormTests.Find<ComboBox>(form, "comboBox_outputColorMode").SelectedIndex);
                    // The four realtime adjustment boxes and the height offset are checked
                    // together, in the order of the settings line below.
                    Assert.Equal(new[] { "0.1", "-0.2", "0.3", "4", "0.25" }, new[] { "heading", "pitch", "roll", "sro" }.Select(n => MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_" + n).Text).Concat(new[] { MainFormTests.Find<TextBox>(form, "textBox_zOffset").Text }));
                    Assert.Equal(new[] { 0.1, -0.2, 0.3, 4, 0.25 }, new[] { form.setting.adjustmentValueH, form.setting.adjustmentValueP, form.setting.adjustmentValueR, form.setting.adjustmentValueSRO, form.setting.heightOfset });
                }
        });
    }
}
