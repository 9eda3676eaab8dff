using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>The main form's layout, and the helpers every test shares (windows, dialogs, private members, temp folders).</summary>
    public class MainFormTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>The main form as Program.cs creates it behind the licence check.</summary>
        internal static OpenTKLib.IlsLiderProcessingMainForm Open()
        {
            new weltaRix.languageManager();
            var form = new OpenTKLib.IlsLiderProcessingMainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Answers every modal window opened meanwhile, until disposed: `answer` (if given) acts on it first and tells whether
        /// it answered the window itself; any other (message boxes) gets `result`.
        /// </summary>
        internal static Timer AnswerDialogs(DialogResult result = DialogResult.OK, Func<Form, bool> answer = null)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None).ToArray())
                    if (answer == null || !answer(f)) f.DialogResult = result;
            };
            timer.Start();
            return timer;
        }

        /// <summary>For AnswerDialogs: Mono's file dialog gets `fileName` typed as its file name (the one offered stays when null) and its Open or Save button.</summary>
        internal static Func<Form, bool> AnswerFileDialog(string fileName = null) => f =>
        {
            ComboBox name = AllControls(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null) return false;
            if (fileName != null) name.Text = fileName;
            AllControls(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            return true;
        };

        /// <summary>For AnswerDialogs: Mono's colour dialog gets "r,g,b" typed into its red, green and blue boxes and OK.</summary>
        internal static Func<Form, bool> AnswerColourDialog(string rgb) => f =>
        {
            Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
            TextBox[] boxes = f.Controls.OfType<TextBox>().Skip(3).ToArray();
            if (ok == null || boxes.Length != 3) return false;
            for (int i = 0; i < 3; i++)
            {
                CallPrivate(boxes[i], "OnKeyPress", new KeyPressEventArgs('0'));
                boxes[i].Text = rgb.Split(',')[i];
            }
            ok.PerformClick();
            return true;
        };

        /// <summary>Picks `epsg` in the datum list of a projectionSelect window, as a user does.</summary>
        internal static void PickDatum(Form projectionSelect, int epsg) =>
            projectionSelect.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Single(i => (int)i.Tag == epsg).Selected = true;

        internal static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static IEnumerable<Control> AllControls(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(AllControls(k)));

        /// <summary>A mouse click on the named control, as its Click event.</summary>
        internal static void Click(Form form, string name) =>
            typeof(Control).GetMethod("OnClick", Private).Invoke(Find<Control>(form, name), new object[] { EventArgs.Empty });

        internal static object CallPrivate(object target, string method, params object[] arguments) =>
            target.GetType().GetMethod(method, Private).Invoke(target, arguments);

        /// <summary>Runs a private event handler as its menu item, button or label does.</summary>
        internal static void CallHandler(object target, string handler) => CallPrivate(target, handler, null, EventArgs.Empty);

        internal static T PrivateField<T>(object target, string field) => (T)target.GetType().GetField(field, Private).GetValue(target);

        internal static void SetPrivateField(object target, string field, object value) => target.GetType().GetField(field, Private).SetValue(target, value);

        /// <summary>Runs `test` in a new folder under the temp path and deletes the folder afterwards.</summary>
        internal static void InTempFolder(Action<string> test)
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tests_" + Guid.NewGuid().ToString("N"))).FullName;
            try { test(dir); }
            finally { Directory.Delete(dir, true); }
        }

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
