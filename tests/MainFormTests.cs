using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class MainFormTests
    {
        /// <summary>The main form as Program.cs creates it behind the licence check.</summary>
        internal static OpenTKLib.IlsLiderProcessingMainForm Open()
        {
            new weltaRix.languageManager();
            var form = new OpenTKLib.IlsLiderProcessingMainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Answers every modal dialog the handlers open (message boxes) with the given result, until disposed.</summary>
        internal static Timer AnswerDialogs(DialogResult result = DialogResult.OK)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) f.DialogResult = result;
            };
            timer.Start();
            return timer;
        }

        internal static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void OpensLaidOutWithItsItems()
        {
            using (var form = Open())
            {
                var ins = Find<Control>(form, "textBox_imuDataFile");
                var button = Find<Control>(form, "button_getFileIMU");
                Assert.True(ins.Visible && button.Visible && ins.Width > 0 && button.Width > 0);
                Assert.False(form.RectangleToClient(ins.RectangleToScreen(ins.ClientRectangle))
                    .IntersectsWith(form.RectangleToClient(button.RectangleToScreen(button.ClientRectangle))));
                var colorMode = Find<ComboBox>(form, "comboBox_outputColorMode");
                Assert.Contains("Time Divide Color", colorMode.Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(30, Enumerable.Range(1, 30).Count(i => Find<Control>(form, "checkBox_calib" + i).Visible));
            }
        }
    }
}
