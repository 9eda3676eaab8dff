/*
 * Shows a small window with no close box, centred on the screen and filled by one progress bar.
 * Callers report progress through setvalue.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LightViewer
{
    /// <summary>
    /// 読み込み中の進捗表示ウィンドウ
    /// </summary>
    public class progress : Form
    {
        ProgressBar bar;

        public progress()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 30);
            ControlBox = false;
            Text = "Loading...";
            bar = new ProgressBar();
            bar.Dock = DockStyle.Fill;
            Controls.Add(bar);
        }

        /// <summary>
        /// percent: 0..100。値が変わった時だけ描き直す。閉じた後に呼ばれても何もしない
        /// </summary>
        public void setvalue(int percent)
        {
            // Out-of-range input is clamped: 150 becomes 100 and -5 becomes 0.
            int v = System.Math.Max(0, System.Math.Min(100, percent));
            if (IsDisposed || bar.Value == v) return;
            bar.Value = v;
            // Refresh repaints at once, so the bar updates even while the caller is busy on the UI
            // thread.
            bar.Refresh();
        }
    }
}
