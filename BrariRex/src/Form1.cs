/*
 * Builds a window with an image view filling the centre, a flight trajectory view docked on the
 * right and a 30-pixel top strip holding an Open button, a min/max toggle and a progress bar.
 * Choosing a file loads it into the picture view, then refreshes and focuses that view. A 100 ms
 * timer keeps stepping the bar for as long as the window lives.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BrariRex
{
    /// <summary>
    /// BrariRex's own window: the controls no other part hosts. PictureView builds its overlays
    /// (mOverlay, mStringOverlay, mRegionOverlay) itself in its constructor.
    /// </summary>
    public class Form1 : Form
    {
        public Form1()
        {
            Text = "BrariRex";
            ClientSize = new Size(1000, 640);
            var pv = new PictureView { Dock = DockStyle.Fill };
            var top = new Panel { Dock = DockStyle.Top, Height = 30 };
            var open = new Button { Text = "Open...", Location = new Point(3, 3) };
            var minMax = new MinMaxButton { Location = new Point(90, 3) };
            var bar = new CalteviaProgressBar { Location = new Point(130, 5), Size = new Size(200, 20) };
            var trajectory = new CalteviaFlightTrajectoryView { Dock = DockStyle.Right, Width = 300 };
            open.Click += (s, e) =>
            {
                // The using block disposes the dialog when the lambda ends, and the image is
                // loaded only when the user confirms with OK.
                using (var dlg = new OpenFileDialog())
                    if (dlg.ShowDialog(this) == DialogResult.OK) { pv.LoadImage(dlg.FileName); pv.RefreshUI(); pv.Focus(); }
            };
            // The button's FormState holds the window state: Normal maximizes, Maximize restores.
            minMax.Click += (s, e) =>
            {
                bool max = minMax.FormState == MinMaxButton.FormStates.Normal;
                WindowState = max ? FormWindowState.Maximized : FormWindowState.Normal;
                minMax.FormState = max ? MinMaxButton.FormStates.Maximize : MinMaxButton.FormStates.Normal;
            };
            var timer = new Timer { Interval = 100, Enabled = true };
            // The modulo by Maximum + 1 lets the bar reach Maximum itself before it wraps: with
            // Maximum 100 the value runs 0, 1, … 100 and then back to 0.
            timer.Tick += (s, e) => bar.Value = (bar.Value + 1) % (bar.Maximum + 1);
            top.Controls.AddRange(new Control[] { open, minMax, bar });
            // pv goes in first so it is laid out last and fills only what top and trajectory leave
            // free.
            Controls.AddRange(new Control[] { pv, trajectory, top });
        }
    }
}
