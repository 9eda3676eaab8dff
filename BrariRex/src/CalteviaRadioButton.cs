/*
 * Draws a radio button entirely by hand: each paint clears the control to BackColor, then draws a
 * disabled, checked or unchecked bitmap and the label text to its right.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BrariRex {
    public class MioRadioButton : RadioButton {
        private Bitmap mIcon;
        int distanceFromCircleToText;

        public MioRadioButton() {
            mIcon = new Bitmap(global::BrariRex.Properties.Resources.rbNotChecked);
        }

        public int DistanceFromCircleToText { get => distanceFromCircleToText; set => distanceFromCircleToText = value; }
        /// <summary>
        /// The setter always stores false, whatever value is given, so the control keeps its set
        /// size.
        /// </summary>
        public override bool AutoSize { get { return base.AutoSize; } set { base.AutoSize = false; } }

        protected override void OnPaint(PaintEventArgs pevent) {
            int height = Height;
            float fontSize = Font.Size;
            // For Height 24 and Font.Size 9 the text top is 24/2 - 9 = 3.
            float fontTopOffset = (height / 2) - fontSize;

            // The icon is 75% of the height and starts 12.5% down, and is re-created from
            // resources on each paint.
            Rectangle imagepos = new Rectangle(0, (int)(height * 0.125), (int)(height * 0.75), (int)(height * 0.75));
            mIcon?.Dispose();
            // The disabled icon takes precedence, so a disabled button looks the same whether it
            // is checked or not.
            if (!Enabled) {
                using (var src = global::BrariRex.Properties.Resources.rbDisabled) mIcon = new Bitmap(src);
            } else
            if (Checked) {
                using (var src = global::BrariRex.Properties.Resources.rbChecked) mIcon = new Bitmap(src);
            } else {
                using (var src = global::BrariRex.Properties.Resources.rbNotChecked) mIcon = new Bitmap(src);
            }

            pevent.Graphics.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
            pevent.Graphics.DrawImage(mIcon, imagepos);
            // The text x is Height + DistanceFromCircleToText; disabled text is dark gray.
            pevent.Graphics.DrawString(Text, Font, new SolidBrush(Enabled ? ForeColor : Color.FromArgb(32, 32, 32)), new PointF(height + distanceFromCircleToText, fontTopOffset));
        }
    }
}
