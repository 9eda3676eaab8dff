/*
 * Draws a checkbox entirely by hand: each paint clears the control to BackColor, then draws a
 * checked or unchecked bitmap and the label text to its right.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BrariRex {
    /// <summary>
    /// Simple checkbox
    /// </summary>
    public class MioCheckbox : CheckBox {
        private Bitmap mIcon;
        int distanceFromSquareToText;

        public MioCheckbox() {
            mIcon = new Bitmap(global::BrariRex.Properties.Resources.cbNotChecked);
        }

        public int DistanceFromSquareToText { get => distanceFromSquareToText; set => distanceFromSquareToText = value; }
        /// <summary>
        /// The setter ignores the value and always stores false, so the control keeps the size it
        /// is given.
        /// </summary>
        public override bool AutoSize { get { return base.AutoSize; }  set { base.AutoSize = false; } }

        protected override void OnPaint(PaintEventArgs pevent) {
            int height = Height;
            float fontSize = Font.Size;
            // Rough vertical placement of the text: for Height 24 and Font.Size 9, this gives 24/2
            // - 9 = 3.
            float fontTopOffset = (height / 2) - fontSize;

            // The icon is a square 75% of the height, starting 12.5% down; for Height 24 that is y
            // 3 and 18 by 18.
            Rectangle imagepos = new Rectangle(0, (int)(height * 0.125), (int)(height * 0.75), (int)(height * 0.75));

            // The previous bitmap is disposed and a fresh copy of the matching resource is made on
            // every paint.
            mIcon?.Dispose();
            if (Checked) {
                using (var src = global::BrariRex.Properties.Resources.cbChecked) mIcon = new Bitmap(src);
            } else {
                using (var src = global::BrariRex.Properties.Resources.cbNotChecked) mIcon = new Bitmap(src);
            }

            pevent.Graphics.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
            pevent.Graphics.DrawImage(mIcon, imagepos);
            // The text starts at x = Height + DistanceFromSquareToText, measured from the full
            // height rather than the icon width, and is drawn dark gray when disabled.
            pevent.Graphics.DrawString(Text, Font, new SolidBrush(Enabled ? ForeColor : Color.FromArgb(32, 32, 32)), new PointF(height + distanceFromSquareToText, fontTopOffset));
        }
    }
}
