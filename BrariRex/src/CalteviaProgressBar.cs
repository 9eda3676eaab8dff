/*
 * Paints a progress bar by hand. Each paint builds the image in an off-screen bitmap and copies it
 * to the screen in one step. The completed part is hatched in ForeColor over BackColor, the rest
 * is filled with ProgressColor, and the whole bar is framed in BorderColor.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BrariRex {
    public class CalteviaProgressBar : ProgressBar {
        private Color progressColor = Color.Black;

        public Color ProgressColor {
            get { return this.progressColor; }
            set { this.progressColor = value;  }
        }

        private Color borderColor = Color.Black;

        public Color BorderColor {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }

        public CalteviaProgressBar() {
            // Without UserPaint the base control draws itself and OnPaint below is not used.
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Left empty so only OnPaint draws; the bitmap it copies covers the whole client area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent) {
        }

        protected override void OnPaint(PaintEventArgs e) {
            using(Image Bmp = new Bitmap(this.Width, this.Height))
            {
                using(Graphics Gfx = Graphics.FromImage(Bmp))
                {
                    Rectangle ProggressBarRec = new Rectangle(0, 0, this.Width, this.Height);
                    // The system bar is drawn first as a base only where visual styles allow it,
                    // and is then fully covered by the fills below.
                    if (ProgressBarRenderer.IsSupported)
                    {
                        ProgressBarRenderer.DrawHorizontalBar(Gfx, ProggressBarRec);
                    }
                    
                    ProggressBarRec.Inflate(new Size(0, 0));
                    // The completed width is scaled by Value / Maximum: for Width 200, Value 30
                    // and Maximum 100 this gives 60.
                    ProggressBarRec.Width = (int)(ProggressBarRec.Width * ((double)Value / Maximum));
                    // At least one pixel of hatch is always drawn, even when Value is 0.
                    if (ProggressBarRec.Width == 0) ProggressBarRec.Width = 1;
                    HatchBrush hb = new HatchBrush(HatchStyle.WideUpwardDiagonal, this.ForeColor, this.BackColor);
                    Gfx.FillRectangle(hb, 0, 0, ProggressBarRec.Width, ProggressBarRec.Height);
                    // The remainder starts where the hatch ends and runs to the control's right
                    // edge.
                    Gfx.FillRectangle(new SolidBrush(progressColor), ProggressBarRec.Width, 0, this.Width - ProggressBarRec.Width, ProggressBarRec.Height);
                    Gfx.DrawRectangle(new Pen(borderColor), new Rectangle(0, 0, this.Width - 1, this.Height - 1));
                    e.Graphics.DrawImage(Bmp, 0, 0);
                    Bmp.Dispose();
                }
            }
        }
    }
}
