/*
 * Startup window with no border, centered on screen, that shows the version and closes itself. It
 * closes after two seconds or on a click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpenTKLib
{
    // 起動画面：メイン画面の前にモーダルで表示し、しばらくするか、クリックすると閉じる
    public class SplashScreen : Form
    {
        /// <summary>
        /// The two seconds are counted from `Shown`, not from construction.
        /// </summary>
        private Timer timer = new Timer { Interval = 2000 };

        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 200);
            BackColor = Color.FromArgb(74, 74, 74);
            ForeColor = Color.White;
            Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 12F),
                Text = "Ver. " + VERSION.major + " " + VERSION.minor + " build " + VERSION.builddate + "\n\nLoading..." };
            Controls.Add(label);
            // The label fills the whole form, so clicks land on the label and it needs its own
            // Close handler besides the form's.
            label.Click += (s, e) => Close();
            Click += (s, e) => Close();
            timer.Tick += (s, e) => Close();
            Shown += (s, e) => timer.Start();
            // Disposing on FormClosed releases the timer whichever of the three paths closed the
            // form.
            FormClosed += (s, e) => timer.Dispose();
        }
    }
}
