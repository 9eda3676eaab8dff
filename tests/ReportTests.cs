using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using OpenTKLib;
using Xunit;

namespace Tests
{
    /// <summary>The report menu fills the Excel template &lt;PP name&gt;.xlsx beside the PP file.</summary>
    public class ReportTests
    {
        /// <summary>
        /// Picks JGD2011 zone IX in the EPSG dialog, confirms the maps in the report dialog once it offers them, and answers
        /// the message boxes (placing the pictures automates Excel over COM, which is not here).
        /// </summary>
        static Timer Drive()
        {
            bool confirmed = false;
            return MainFormTests.AnswerDialogs(DialogResult.OK, f =>
            {
                if (f is projectionSelect) MainFormTests.PickDatum(f, 6677);
                if (!(f is documentEdit)) return false;
                Button set = MainFormTests.Find<Button>(f, "setButton");
                if (set.Visible && !confirmed)
                {
                    confirmed = true;
                    f.BeginInvoke((Action)set.PerformClick);
                }
                return true;
            });
        }

        /// <summary>
        /// Makes an INS, its PP and (with template) the template beside them, sets the zone, roll -0.2 .. Z offset as a user
        /// does in the main form and runs the report menu; returns the template's path.
        /// </summary>
        static string Report(string dir, bool template)
        {
            string ins = InputFiles.Ins(dir, "20200601_run.ins", 5);
            string pp = InputFiles.Pp(dir, "20200601_run.pp", "20200601_run.ins", 5);
            string xlsx = Path.Combine(dir, "20200601_run.xlsx");
            if (template)
                using (var wb = new XLWorkbook())
                {
                    wb.AddWorksheet("様式1-1");
                    IXLWorksheet s3 = wb.AddWorksheet("様式3");
                    s3.Cell(14, 17).SetValue("36 0 30");
                    s3.Cell(15, 17).SetValue("139 50 0");
                    wb.SaveAs(xlsx);
                }
            using (var form = MainFormTests.Open())
            using (Drive())
            {
                MainFormTests.Find<TextBox>(form, "textBox_imuDataFile").Text = ins;        // picks the .pp beside it
                Assert.Equal(pp, MainFormTests.Find<TextBox>(form, "textBox_imuDataPPFile").Text);
                MainFormTests.CallHandler(form, "label_selectepsg_Click");
                MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_roll").Text = "0.1";
                MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_pitch").Text = "-0.2";
                MainFormTests.Find<TextBox>(form, "textBox_realtime_calib_heading").Text = "0.3";
                MainFormTests.Find<TextBox>(form, "textBox_zOffset").Text = "0.25";
                MainFormTests.CallHandler(form, "帳票出力DToolStripMenuItem_Click");
            }
            Assert.False(File.Exists(pp + ".tmp1") || File.Exists(pp + ".tmp2"));    // the map pictures, if taken, were cleared
            Assert.Empty(Application.OpenForms.OfType<MapScreen>());
            return xlsx;
        }

        [Fact]
        public void WritesAdjustmentsZoneAndBaseStationIntoTheTemplate() => MainFormTests.InTempFolder(dir =>
        {
            using (var wb = new XLWorkbook(Report(dir, true)))
            {
                IXLWorksheet s11 = wb.Worksheet("様式1-1"), s3 = wb.Worksheet("様式3");
                Assert.Equal(new[] { 0.1, -0.2, 0.3, 0.25 }, new[] { 16, 20, 24, 32 }.Select(r => s11.Cell(r, 37).GetDouble()));
                Assert.Equal(9, s3.Cell(11, 17).GetDouble());
                Assert.Equal(139.8333, s3.Cell(12, 17).GetDouble());     // base station 139°50'00", 36°00'30"
                Assert.Equal(36.0083, s3.Cell(13, 17).GetDouble());
            }
        });

        /// <summary>Without the template the dialog says so and closes, and nothing else happens.</summary>
        [Fact]
        public void WithoutTemplateClosesAfterItsMessage() => MainFormTests.InTempFolder(dir => Assert.False(File.Exists(Report(dir, false))));
    }
}
