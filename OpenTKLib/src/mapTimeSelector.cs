/*
 * Lets the user pick start and end times for each calibration window by clicking on a thinned INS
 * track. The constructor copies the parent's window colors and date pickers into local copies and
 * loads the track. `map_Paint` projects the track with `MapScreen.fit`, stores the projected
 * points in `screen`, and overlays each active window in its color. `map_MouseClick` uses `screen`
 * to find the nearest point and writes its time into the selected window's picker, which triggers
 * a repaint. `label1_Click` copies valid windows back to the parent and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using weltaRix;

namespace OpenTKLib
{
    // 時刻分割マップ：INSログ（INSPVAS）の軌跡を描き、軌跡上の点をクリックして各分割の開始・終了時刻を決める
    // 左クリック＝開始、右クリック＝終了。決定で親画面の CalibDateFrom_n / CalibDateTo_n へ戻す
    public class mapTimeSelector : Form
    {
        private IlsLiderProcessingMainForm parent;
        /// <summary>
        /// Both record limits are held as whole Unix seconds so they compare with
        /// `datetime2unixtime` results.
        /// </summary>
        private long defaultMax;
        private long defaultMin;
        /// <summary>
        /// `times`, `track` and `screen` share one index: `times[i]` is the UTC time of `track[i]`
        /// and of `screen[i]`.
        /// </summary>
        private List<DateTime> times = new List<DateTime>();
        private List<double[]> track = new List<double[]>();
        /// <summary>
        /// This array is rebuilt only in `map_Paint`; until the first paint it is empty, and clicks
        /// are ignored.
        /// </summary>
        private PointF[] screen = new PointF[0];
        /// <summary>
        /// Current window number, 1-based, matching the control-name suffixes.
        /// </summary>
        private int current = 1;
        private PictureBox map = new PictureBox { Dock = DockStyle.Fill, BackColor = Color.White, Cursor = Cursors.Cross };
        private Label hint = new Label { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft };

        public mapTimeSelector(IlsLiderProcessingMainForm _parent)
        {
            parent = _parent;
            defaultMin = datetime2unixtime(parent.setting.dateTimeEntireRecordFrom);
            defaultMax = datetime2unixtime(parent.setting.dateTimeEntireRecordTo);

            Text = "時刻分割マップ";
            ShowIcon = false;
            ClientSize = new Size(1100, 700);
            BackColor = Color.FromArgb(74, 74, 74);
            ForeColor = Color.White;

            // 分割ごとの行：色（クリックで選択）、開始、終了
            Panel rows = new Panel { Dock = DockStyle.Left, Width = 380, AutoScroll = true };
            for (int j = 1; j <= IlsLiderProcessingMainForm.TIMEDIVNUM; j++)
            {
                // Rows are 26 pixels apart, e.g. window 3 sits at y = 56.
                int y = 4 + (j - 1) * 26;
                Label sw = new Label { Name = "color_" + j, Text = j.ToString(), Location = new Point(4, y), Size = new Size(26, 22), TextAlign = ContentAlignment.MiddleCenter,
                    BackColor = parent.GetControlByName("color_" + j).BackColor, Cursor = Cursors.Hand };
                // A per-iteration copy, so each click handler selects its own window rather than
                // the final loop value.
                int jj = j;
                sw.Click += (s, e) => select(jj);
                rows.Controls.Add(sw);
                rows.Controls.Add(picker("CalibDateFrom_" + j, 34, y));
                rows.Controls.Add(picker("CalibDateTo_" + j, 198, y));
            }
            Button ok = new Button { Text = "決定 (OK)", Dock = DockStyle.Bottom, Height = 30, FlatStyle = FlatStyle.Flat };
            ok.Click += label1_Click;

            // Docking runs from the last-added control backwards, so the button, the row panel and
            // the hint take their edges first and the map fills what remains.
            Controls.Add(map);
            Controls.Add(hint);
            Controls.Add(rows);
            Controls.Add(ok);
            map.Paint += map_Paint;
            map.MouseClick += map_MouseClick;
            map.Resize += (s, e) => map.Invalidate();

            // `loadTrack` runs before `select(1)` so the first invalidated paint already has the
            // track.
            loadTrack();
            select(1);
        }

        private DateTimePicker picker(string name, int x, int y)
        {
            DateTimePicker p = new DateTimePicker { Name = name, Location = new Point(x, y), Width = 160, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy/MM/dd HH:mm:ss",
                Value = ((DateTimePicker)parent.GetControlByName(name)).Value };
            p.ValueChanged += (s, e) => map.Invalidate();
            return p;
        }

        // 親画面のINSログから軌跡を読む（1秒ごとに間引く）
        private void loadTrack()
        {
            string ins = parent.setting.insFileFullPath;
            if (ins == null || !File.Exists(ins)) return;
            Cursor.Current = Cursors.WaitCursor;
            // With no INS file, nothing is loaded and the map shows the no-log message.
            novatelBinSplitter bin = new dataIMU(ins, "", new DateTime(1970, 1, 1, 0, 0, 0)).imubin;
            bin.rewind();
            dataIMU.imu1data d;
            while ((d = bin.getNextEpoch()) != null && !d.isEOF)
            {
                // Invalid epochs are skipped. Any epoch less than one second after the last kept
                // time is dropped, so a 100 Hz log keeps roughly one point per second.
                if (!d.valid || (times.Count > 0 && (d.utc - times[times.Count - 1]).TotalSeconds < 1)) continue;
                times.Add(d.utc);
                track.Add(new[] { d.lat, d.lon });
            }
            Cursor.Current = Cursors.Default;
        }

        private void select(int j)
        {
            current = j;
            hint.Text = "  Window " + j + ":  left-click the track = From,  right-click = To";
            map.Invalidate();
        }

        /// <summary>
        /// Finds by name recursively in this form's controls, not the parent's; it throws if the
        /// name is absent, but the constructor creates every name used here.
        /// </summary>
        private DateTimePicker own(string name) { return (DateTimePicker)Controls.Find(name, true)[0]; }

        // 親のチェックが入っているか、標準の時刻と違う分割を有効とみなす
        private bool enabled(int j)
        {
            // The comparison is in whole seconds, so sub-second differences from the record limits
            // do not make a window active.
            return ((CheckBox)parent.GetControlByName("checkBox_calib" + j)).Checked ||
                datetime2unixtime(own("CalibDateFrom_" + j).Value) != defaultMin || datetime2unixtime(own("CalibDateTo_" + j).Value) != defaultMax;
        }

        private void map_Paint(object sender, PaintEventArgs e)
        {
            if (track.Count < 2)
            {
                e.Graphics.DrawString("No INS log loaded", Font, Brushes.Black, 10, 10);
                return;
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The projection is recomputed for the current map size on every paint, which keeps
            // `screen` in step with what was drawn.
            Func<double, double, PointF> f = MapScreen.fit(track, map.ClientSize);
            screen = track.Select(p => f(p[0], p[1])).ToArray();
            e.Graphics.DrawLines(Pens.Gray, screen);
            for (int j = 1; j <= IlsLiderProcessingMainForm.TIMEDIVNUM; j++)
            {
                if (!enabled(j)) continue;
                DateTime from = own("CalibDateFrom_" + j).Value, to = own("CalibDateTo_" + j).Value;
                // Uses indexes into `times`, so a point is included when its time falls within the
                // window, with both ends inclusive.
                PointF[] part = screen.Where((p, i) => from <= times[i] && times[i] <= to).ToArray();
                // A window that covers fewer than two thinned points cannot form a line, so it is
                // not drawn.
                if (part.Length < 2) continue;
                // The selected window is drawn 5 pixels wide and the others 3, in the parent's row
                // color.
                using (Pen pen = new Pen(parent.GetControlByName("color_" + j).BackColor, j == current ? 5 : 3))
                {
                    e.Graphics.DrawLines(pen, part);
                }
            }
        }

        // 一番近い軌跡の点の時刻を、選択中の分割の開始（左）／終了（右）にする
        private void map_MouseClick(object sender, MouseEventArgs e)
        {
            if (screen.Length == 0) return;
            int best = 0;
            for (int i = 1; i < screen.Length; i++)
            {
                // Compares squared pixel distances; a tie keeps the earlier point, so the
                // first-logged time wins.
                if (Math.Pow(screen[i].X - e.X, 2) + Math.Pow(screen[i].Y - e.Y, 2) < Math.Pow(screen[best].X - e.X, 2) + Math.Pow(screen[best].Y - e.Y, 2)) best = i;
            }
            // Only the right button sets To; any other button sets From. Setting Value raises
            // ValueChanged, which repaints the map.
            own((e.Button == MouseButtons.Right ? "CalibDateTo_" : "CalibDateFrom_") + current).Value = times[best];
        }

        // 決定：開始＜終了の分割を親へ戻し、標準の時刻でないものはチェックを入れる
        private void label1_Click(object sender, EventArgs e)
        {
            for (int j = 1; j <= IlsLiderProcessingMainForm.TIMEDIVNUM; j++)
            {
                DateTimePicker from = own("CalibDateFrom_" + j);
                DateTimePicker to = own("CalibDateTo_" + j);
                // A window whose start is not before its end is skipped, and the parent's values
                // for it stay as they were.
                if (from.Value < to.Value)
                {
                    ((DateTimePicker)parent.GetControlByName("CalibDateFrom_" + j)).Value = from.Value;
                    ((DateTimePicker)parent.GetControlByName("CalibDateTo_" + j)).Value = to.Value;

                    //標準のタイムスタンプではないときは、チェックを入れる
                    if (datetime2unixtime(from.Value) != defaultMin || datetime2unixtime(to.Value) != defaultMax)
                    {
                        ((CheckBox)parent.GetControlByName("checkBox_calib" + j)).Checked = true;
                    }
                }
            }
            Close();
        }

        private long datetime2unixtime(DateTime ts)
        {
            // The tick difference divided by 10^7 gives whole seconds, truncated toward zero, e.g.
            // 1970-01-01 00:00:01.9 gives 1. DateTime.Kind is ignored.
            return (ts.Ticks - new DateTime(1970, 1, 1, 0, 0, 0).Ticks) / 10000000;
        }
    }
}
