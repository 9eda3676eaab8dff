/*
 * A ComboBox whose face is repainted after its normal paint: the base window procedure handles
 * WM_PAINT first, then the code draws over the control with a Graphics taken from its window
 * handle. The right-hand strip of DropDownButtonWidth pixels becomes a colored drop-down button
 * with a resource icon, and the rest is filled with BackColor. A border and a divider are stroked
 * in BorderColor, and Text is drawn at a set offset. Properties that call Invalidate take effect
 * at once, while the drop-down button settings are read at the next WM_PAINT.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BrariRex
{
    public class ComboBoxWithBorder : ComboBox
    {
        #region Constant
        /// <summary>
        /// Windows paint message number; WndProc matches on it to draw after the system has
        /// painted.
        /// </summary>
        private static int WM_PAINT = 0x000F;
        private Bitmap mIcon;
        #endregion
        public ComboBoxWithBorder()
        {
            // A copy of the resource bitmap is kept for the control's life and drawn into the
            // button strip on each paint.
            this.mIcon = new Bitmap(Properties.Resources._28);
        }
        #region Fields : Declared
        public Color DropDownButtonBackColor
        { get { return mDropDownButtonColor; } set { mDropDownButtonColor = value; } }
        private Color mDropDownButtonColor = Color.Gray;
        /// <summary>
        /// Width of the button strip in pixels, measured from the right edge; the text area is
        /// Width minus this.
        /// </summary>
        public int DropDownButtonWidth
        { get { return mDropDownButtonWidth; } set { mDropDownButtonWidth = value; } }
        private int mDropDownButtonWidth = 30;
        public Color DropDownButtonForeColor
        { get { return mDropDownButtonForeColor; } set { mDropDownButtonForeColor = value; } }
        private Color mDropDownButtonForeColor = Color.White;
        #endregion
        #region Properties
        [System.ComponentModel.Category("Appearance")]
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }
        private Color _borderColor = Color.Black;
        [System.ComponentModel.Category("Appearance")]
        public ButtonBorderStyle BorderStyle
        {
            get
            {
                return _borderStyle;
            }
            set
            {
                _borderStyle = value;
                Invalidate();
            }
        }
        ButtonBorderStyle _borderStyle = ButtonBorderStyle.Solid;

        int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;
        public int DropDownCaptionX
        {
            get { return mDropDownCaptionX; }
            set
            {
                mDropDownCaptionX = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Horizontal offset of the icon from the left edge of the button strip, while the Y offset
        /// below is measured from the control's top.
        /// </summary>
        private int mDropDownCaptionX = 1;
        public int DropDownCaptionY
        {
            get { return mDropDownCaptionY; }
            set
            {
                mDropDownCaptionY = value;
                this.Invalidate();
            }
        }
        private int mDropDownCaptionY = 4;
        public int TextLocation_X
        {
            get { return mTextX; }
            set
            {
                mTextX = value;
                this.Invalidate();
            }
        }
        private int mTextX = 10;
        public int TextLocation_Y
        {
            get { return mTextY; }
            set
            {
                mTextY = value;
                this.Invalidate();
            }
        }
        private int mTextY = 4;
        #endregion
        protected override void WndProc(ref Message m)
        {
            // The base call runs first so the system's drawing is finished before it is painted
            // over; drawing before it would be erased by the system paint.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    // Example: with Width 120 and a button width of 30, x 0 to 89 is filled with
                    // BackColor, and a 30-wide button is filled from x 90, inset one pixel at top
                    // and bottom.
                    using (SolidBrush DisplayBrush = new SolidBrush(this.BackColor))
                        g.FillRectangle(DisplayBrush, new Rectangle(0, 0, this.Width - mDropDownButtonWidth, this.Height));
                    using (SolidBrush DropDownButtonBrush = new SolidBrush(mDropDownButtonColor))
                        g.FillRectangle(DropDownButtonBrush, new Rectangle(this.Width - mDropDownButtonWidth, 1, mDropDownButtonWidth, this.Height - 2));
                    // With the same numbers and the default offsets, the icon's top-left corner
                    // lands at (91, 4).
                    Point Caption = new Point(this.Width - mDropDownButtonWidth + mDropDownCaptionX, mDropDownCaptionY);
                    if (this.mIcon != null)
                    {
                        g.DrawImage(mIcon, Caption);
                    }
                    using (Pen BorderPen = new Pen(_borderColor))
                    {
                        // The divider sits at the button's left edge, and the outline is sized one
                        // pixel short so its right and bottom edges stay inside the client area.
                        g.DrawLine(BorderPen, this.Width - mDropDownButtonWidth, 0, this.Width - mDropDownButtonWidth, this.Height);
                        g.DrawRectangle(BorderPen, 0, 0, this.Width - 1, this.Height - 1);
                    }
                    if (this.Text != null && this.Text != string.Empty && this.Text.Length > 0)
                    {
                        // Same one-time reposition as in the buttons: it runs only when both
                        // offsets are exactly 100 and 25, and the new values are kept afterwards.
                        if (mTextX == 100 && mTextY == 25)
                        {
                            mTextX = (this.Width / 3) + 10;
                            mTextY = (this.Height / 2) - 1;
                        }
                        Point ptText = new Point(mTextX, mTextY);
                        // A disabled control draws its text in dark gray instead of ForeColor.
                        using (SolidBrush tBrush = new SolidBrush(this.Enabled ? this.ForeColor : Color.FromArgb(32, 32, 32)))
                            g.DrawString(this.Text, this.Font, tBrush, ptText);
                    }
                }
            }
        }
    }
}
