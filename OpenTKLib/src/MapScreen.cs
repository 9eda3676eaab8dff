/*
 * Draws a set of latitude/longitude points as either one marker or a polyline on a plain white
 * window. The constructor parses the comma text into pairs, and every repaint or `getPicture` call
 * routes through `draw`. `draw` projects the points with `fit`, which `mapTimeSelector` also
 * reuses for its track. `fit` is recomputed for the current size on each paint, so a resize
 * rescales the drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace OpenTKLib
{
    // 座標の図：地図タイルは使わず、無地の背景にウィンドウへ合わせて描く
    // "lat,lon" は1点のマーカー、"lat1,lon1,lat2,lon2,..." は折れ線
    public class MapScreen : Form
    {
        /// <summary>
        /// Each entry is {lat, lon} in parse order; it is filled only in the constructor.
        /// </summary>
        private List<double[]> coords = new List<double[]>();

        public MapScreen(string title, string coordsText)
        {
            Text = title;
            ShowIcon = false;
            ClientSize = new Size(580, 500);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
            // A trailing unpaired value is dropped because the loop needs both v[i] and v[i+1], so
            // "1,2,3" yields one point; a non-numeric entry makes double.Parse throw.
            string[] v = (coordsText ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i + 1 < v.Length; i += 2)
            {
                coords.Add(new[] { double.Parse(v[i]), double.Parse(v[i + 1]) });
            }
            Paint += (s, e) => draw(e.Graphics, ClientSize);
        }

        // 表示中の画像を返す
        public Image getPicture()
        {
            // Bitmap rejects zero sizes, so a minimized or collapsed client area still yields a
            // 1x1 image; the caller owns and must dispose the returned bitmap.
            Bitmap bmp = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(BackColor);
                draw(g, ClientSize);
            }
            return bmp;
        }

        private void draw(Graphics g, Size area)
        {
            if (coords.Count == 0) return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Func<double, double, PointF> f = fit(coords, area);
            // One point gets a 12-pixel red dot centered on it, because DrawLines needs at least
            // two points.
            if (coords.Count == 1)
            {
                PointF p = f(coords[0][0], coords[0][1]);
                g.FillEllipse(Brushes.Red, p.X - 6, p.Y - 6, 12, 12);
                g.DrawEllipse(Pens.Black, p.X - 6, p.Y - 6, 12, 12);
                return;
            }
            using (Pen pen = new Pen(Color.Blue, 2))
            {
                g.DrawLines(pen, coords.Select(c => f(c[0], c[1])).ToArray());
            }
        }

        // 緯度経度 → 画面座標（経度は中央緯度の cos で縮め、縦横同じ縮尺で中央に収める）
        internal static Func<double, double, PointF> fit(IList<double[]> latlon, Size area)
        {
            // k shrinks longitude by the cosine of the mean latitude, e.g. about 0.5 near 60
            // degrees, so east-west distances match north-south ones.
            double k = Math.Cos(latlon.Average(p => p[0]) * Math.PI / 180);
            double x0 = latlon.Min(p => p[1]) * k, x1 = latlon.Max(p => p[1]) * k;
            double y0 = latlon.Min(p => p[0]), y1 = latlon.Max(p => p[0]);
            // The 40 pixels leave a 20-pixel margin on each side. For a 580x500 area with an x
            // span of 0.01 and a y span of 0.005, s = min(540/0.01, 460/0.005) = 54000. A zero
            // span uses 1e-9, so a single point lands at the center. The outer Max stops s going
            // negative when the area is under 40 pixels.
            double s = Math.Max(0, Math.Min((area.Width - 40) / Math.Max(x1 - x0, 1e-9), (area.Height - 40) / Math.Max(y1 - y0, 1e-9)));
            return (lat, lon) => new PointF((float)(area.Width / 2.0 + (lon * k - (x0 + x1) / 2) * s), (float)(area.Height / 2.0 - (lat - (y0 + y1) / 2) * s));
        }
    }
}
