/*
 * Drives the calibration tool end to end through the main form. Each test writes an
 * adjustment-data .mpd2 with ExportManager and opens the tool by calling the Calibration menu
 * handler with its file dialog answered. The tests then check the tool against the main form's
 * text boxes, the .clb files it writes and reads, its view window and the one-tool rule kept in
 * form.CalibParent. MainFormTests supplies the temp folders, the dialog answering and access to
 * private members.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LightViewer;
using OpenTKLib;
using weltaRix;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The calibration tool opened through the main window's Calibration menu handler on .mpd2 files
    /// written by ExportManager in adjustment-data mode. Mono's file dialogs are answered by filling in their
    /// file-name box and pressing Open/Save; message boxes with OK.
    /// </summary>
    public class CalibrationToolTests
    {
        static readonly DateTime T0 = new DateTime(2020, 1, 2, 3, 4, 5);

        /// <summary>An .mpd2 of a header (base in mm, TVO; before the window) and three points 1 m apart; returns its path.</summary>
        static string Mpd2(string dir, double imuX, double tvo)
        {
            var s = new IlsLiderProcessingMainFormSetting(1);
            s.outputDataForAdjust = true;
            s.filters[0].enabled = true;
            s.filters[0].outputFromTime = T0.AddSeconds(0.5);
            s.filters[0].outputToTime = T0.AddSeconds(10);
            var em = new ExportManager(Path.Combine(dir, "scan.scn"), s);
            // imuX and the two fixed coordinates are in mm: the second test expects 5000321.9,
            // 2000456.7 and 30089.9 back as 5000.321, 2000.456 and 30.089, so they are divided by
            // 1000 and cut to three decimals, not rounded.
            em.writePoint(T0, 0, 0, 0, 0, 0, 0, 0, tvo, 0, 1, 0, 0, 255, 0, 1, 1, 1, 0, 0, 0, imuX, 2000456.7, 30089.9, 0, null);
            // Each point lies 1000 further in imuX than the one before, so the three points span
            // 2000 mm; the second test expects this as the model's 2 m X range.
            for (int i = 1; i <= 3; i++)
                em.writePoint(T0.AddSeconds(i), 0, 0, 0, 0, 0, 0, 90, 0, 0, 1, 12000, -1.5, 100, 0, 1, 1, 1, 0, 0, 0, imuX + i * 1000, 2000456.7, 30089.9, 0, null);
            em.closeAll();
            // ExportManager does not return the path, so the test builds it: a Calibration
            // subfolder holding the .scn name with the .mpd2 extension.
            return Path.Combine(dir, "Calibration", "scan.mpd2");
        }

        static void OpenTool(IlsLiderProcessingMainForm form, string mpd2)
        {
            // The answer must be set up before the handler runs, because the handler opens the
            // file dialog itself; DoEvents then lets pending window messages run before the test
            // looks at the tool.
            using (MainFormTests.AnswerDialogs(answer: MainFormTests.AnswerFileDialog(mpd2)))
                MainFormTests.CallHandler(form, "キャリブレーションツールCToolStripMenuItem_Click");
            Application.DoEvents();
        }

        [Fact]
        public void ToolEditsTheMainWindowLiveKeepingSroSavesAndReadsClbAndClosesItsViews() => MainFormTests.InTempFolder(dir =>
        {
            string mpd2 = Mpd2(dir, 1000123.4, 0);
            using (var form = MainFormTests.Open())
            {
                var main = new Dictionary<string, string> { { "textBox_realtime_calib_roll", "0.1" }, { "textBox_realtime_calib_pitch", "-0.2" }, { "textBox_realtime_calib_heading", "0.5" },
                    { "textBox_zOffset", "0.05" }, { "textBox_realtime_calib_tva", "0" }, { "textBox_realtime_calib_sro", "0.3" } };
                // These values are set before the tool opens; the heading check below shows that
                // the tool copied them in.
                foreach (var kv in main) MainFormTests.Find<TextBox>(form, kv.Key).Text = kv.Value;
                OpenTool(form, mpd2);
                LWCaliviewerParent tool = form.CalibParent.Single();
                Assert.Equal("0.5", tool.textBox_realtime_calib_heading.Text);
                // Column 1 with row -1 stands for a click on that column's header.
                MainFormTests.CallPrivate(tool, "dataGridView_Calib_CellContentClick", null, new DataGridViewCellEventArgs(1, -1));   // the stored sets' header

                // Only roll may change: the next checks show that sro and zOffset keep their
                // main-window values after the live edit.
                MainFormTests.Click(tool, "buttonAdj_R_P100");   // roll + 0.01
                Assert.Equal(0.11, double.Parse(MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_roll").Text), 6);
                Assert.Equal(0.3, double.Parse(MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_sro").Text), 6);
                Assert.Equal(0.05, double.Parse(MainFormTests.Find<TextBox>(form, "textBox_zOffset").Text), 6);

                string clb = Path.Combine(dir, "Calibration", "set.clb");
                // The save and the read dialogs get the same .clb path, so the read must restore
                // the saved 0.11 over the 2 typed in between.
                using (MainFormTests.AnswerDialogs(answer: MainFormTests.AnswerFileDialog(clb))) MainFormTests.Click(tool, "labelSave");
                Assert.Contains("RollAdjustment=0.11", File.ReadAllLines(clb));
                tool.textBox_realtime_calib_roll.Text = "2";
                using (MainFormTests.AnswerDialogs(answer: MainFormTests.AnswerFileDialog(clb))) MainFormTests.Click(tool, "labelRead");
                Assert.Equal("0.11", tool.textBox_realtime_calib_roll.Text);

                MainFormTests.Click(tool, "labelScreen");
                Application.DoEvents();
                // Single also proves that labelScreen opened exactly one view.
                LWCaliviewer view = Application.OpenForms.OfType<LWCaliviewer>().Single();
                tool.Close();
                Assert.True(view.IsDisposed);
            }
        });

        [Fact]
        public void OneToolAtATimeAndAReopenedToolReadsTheNewFilesOwnHeader() => MainFormTests.InTempFolder(dirA => MainFormTests.InTempFolder(dirB =>
        {
            string a = Mpd2(dirA, 1000123.4, 0.5), b = Mpd2(dirB, 5000321.9, 0.25);
            using (var form = MainFormTests.Open())
            {
                MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_tva").Text = "0";
                // Single below passes only if the handler drops this null entry rather than
                // counting it as an open tool.
                form.CalibParent.Add(null);   // a lost entry is dropped before the check
                OpenTool(form, a);
                LWCaliviewerParent tool = form.CalibParent.Single();
                OpenTool(form, b);            // refused with a message while one is open
                Assert.Same(tool, form.CalibParent.Single());
                tool.Close();

                OpenTool(form, b);
                tool = form.CalibParent.Single();
                Mesh model = MainFormTests.PrivateField<Mesh>(tool, "calibModel");
                Assert.Equal(new[] { 5000.321, 2000.456, 30.089 }, new[] { model.baseX, model.baseY, model.baseZ });
                // scannerAngleOffset is static on Mesh, so it shows 0.25 only if the reopened tool
                // reread TVO from b's header rather than keeping a's 0.5.
                Assert.Equal(0.25, Mesh.scannerAngleOffset);
                Assert.Equal(2, model.maxRanges.X - model.minRanges.X, 3);   // m, as the view sizes itself by it
                tool.Close();
            }
        }));
    }
}
