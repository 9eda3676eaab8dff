// Stand-in for the RangeBar control (RangeBarControl.RangeBar, not served here).
// Own code written from the viewer's calls: a two-thumb slider; the user drags either thumb,
// ValueLeft <= ValueRight stay within Minimum..Maximum, ValueChanged fires on every change.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RangeBarControl
{
    public class RangeBar : UserControl
    {
        const int Thumb = 8;
        int minimum = 0, maximum = 100, left = 0, right = 100;
        Orientation orientation = Orientation.Horizontal;
        int dragging = -1; // 0: 左つまみ, 1: 右つまみ

        public event EventHandler ValueChanged;

        public RangeBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public int SmallChange { get; set; } = 1;

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; if (maximum < value) maximum = value; SetValues(left, right); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; if (minimum > value) minimum = value; SetValues(left, right); }
        }

        public int ValueLeft
        {
            get { return left; }
            set { SetValues(value, Math.Max(value, right)); }
        }

        public int ValueRight
        {
            get { return right; }
            set { SetValues(Math.Min(left, value), value); }
        }

        public Orientation Orientation
        {
            get { return orientation; }
            set { orientation = value; Invalidate(); }
        }

        void SetValues(int l, int r)
        {
            l = Math.Max(minimum, Math.Min(maximum, l));
            r = Math.Max(minimum, Math.Min(maximum, r));
            if (l == left && r == right) return;
            left = l;
            right = r;
            Invalidate();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        int Length { get { return (orientation == Orientation.Horizontal ? Width : Height) - 2 * Thumb; } }

        int ToPixel(int v)
        {
            return Thumb + (maximum == minimum ? 0 : (int)((long)(v - minimum) * Math.Max(Length, 1) / (maximum - minimum)));
        }

        int ToValue(Point p)
        {
            int pos = (orientation == Orientation.Horizontal ? p.X : p.Y) - Thumb;
            int v = minimum + (int)Math.Round((double)pos * (maximum - minimum) / Math.Max(Length, 1));
            return (v - minimum) / Math.Max(SmallChange, 1) * Math.Max(SmallChange, 1) + minimum;
        }

        Rectangle ThumbRect(int v)
        {
            int c = ToPixel(v);
            return orientation == Orientation.Horizontal ? new Rectangle(c - Thumb / 2, 0, Thumb, Height - 1) : new Rectangle(0, c - Thumb / 2, Width - 1, Thumb);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int a = ToPixel(left), b = ToPixel(right);
            Rectangle track = orientation == Orientation.Horizontal ? new Rectangle(Thumb, Height / 2 - 2, Math.Max(Length, 1), 4) : new Rectangle(Width / 2 - 2, Thumb, 4, Math.Max(Length, 1));
            Rectangle sel = orientation == Orientation.Horizontal ? new Rectangle(a, Height / 2 - 2, b - a, 4) : new Rectangle(Width / 2 - 2, a, 4, b - a);
            g.FillRectangle(Brushes.DimGray, track);
            g.FillRectangle(Brushes.DeepSkyBlue, sel);
            g.FillRectangle(Brushes.LightGray, ThumbRect(left));
            g.FillRectangle(Brushes.LightGray, ThumbRect(right));
            g.DrawRectangle(Pens.Gray, ThumbRect(left));
            g.DrawRectangle(Pens.Gray, ThumbRect(right));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            int v = ToValue(e.Location);
            // 近い方のつまみを掴む
            dragging = (Math.Abs(v - left) < Math.Abs(v - right) || (left == right && v < left)) ? 0 : 1;
            MoveThumb(v);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging >= 0) MoveThumb(ToValue(e.Location));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = -1;
        }

        void MoveThumb(int v)
        {
            if (dragging == 0) SetValues(Math.Min(v, right), right);
            else SetValues(left, Math.Max(v, left));
        }
    }
}
