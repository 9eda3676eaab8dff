/*
 * Gives a menu strip a dark look by attaching a custom renderer. The renderer lets the base class
 * draw each part first, then paints its own fills, borders and check boxes over it, using brushes
 * created once per renderer instance.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BrariRex {
    public class MioMenuStrip : MenuStrip {
        public MioMenuStrip() {
            // Every instance gets its own renderer, so the brushes below are created per menu
            // strip.
            Renderer = new MenuRenderer();
        }
    }

    /// <summary>
    /// MenuRenderer, designed to work with dark controls
    /// </summary>
    public class MenuRenderer : ToolStripRenderer {
        //Basic brushes
        private SolidBrush mSB220220220 = new SolidBrush(Color.FromArgb(220, 220, 220));
        private SolidBrush mSB606060 = new SolidBrush(Color.FromArgb(60, 60, 60));
        private SolidBrush mSB303030 = new SolidBrush(Color.FromArgb(30, 30, 30));
        private SolidBrush mSB202020 = new SolidBrush(Color.FromArgb(20, 20, 20));
        private SolidBrush mSB255809090 = new SolidBrush(Color.FromArgb(255, 80, 90, 90));
        private SolidBrush mSBBlack = new SolidBrush(Color.Black);
        private SolidBrush mSBWhite = new SolidBrush(Color.White);
        /// <summary>
        /// Outer check frame: 18 by 18 at (4, 2). The inner square below is 16 by 16 at (5, 3), one
        /// pixel inside it, which leaves a one-pixel frame.
        /// </summary>
        private Rectangle mRectItem1 = new Rectangle(4, 2, 15 + 3, 15 + 3);
        private Rectangle mRectItem2 = new Rectangle(5, 3, 15 + 1, 15 + 1);

        /// <summary>
        /// Only enabled items are restyled, and all of them get white text. A selected item,
        /// whether top-level or in a drop-down, gets a gray fill with a black border. A top-level
        /// item whose drop-down is open is then filled near-black. That block runs last, so it
        /// paints over the hover fill when both apply.
        /// </summary>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e) {
            base.OnRenderMenuItemBackground(e);

            //If we are hovering on the toolstrip menu item
            if (e.Item.Enabled) {
                //If we are in the MainMenuStrip
                if (!e.Item.IsOnDropDown && e.Item.Selected) {
                    Rectangle rect = new Rectangle(0,0,e.Item.Width - 1, e.Item.Height - 1);
                    Rectangle rect2 = new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height - 1);
                    e.Graphics.FillRectangle(mSB606060, rect);
                    using (var p = new Pen(mSBBlack)) {
                        e.Graphics.DrawRectangle(p, rect2);
                    }
                    e.Item.ForeColor = Color.White;
                } else {
                    e.Item.ForeColor = Color.White;
                }
                //Hovering on the Drop-down items
                if (e.Item.IsOnDropDown && e.Item.Selected) {
                    Rectangle rect = new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height - 1);

                    e.Graphics.FillRectangle(mSB606060, rect);
                    using (var p = new Pen(mSBBlack)) {
                        e.Graphics.DrawRectangle(p, rect);
                    }
                    e.Item.ForeColor = Color.White;
                }
                //background of MainMenuStrip Items when dropdown is open
                if ((e.Item as ToolStripMenuItem).DropDown.Visible && !e.Item.IsOnDropDown) {

                    Rectangle rect = new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height - 1);
                    Rectangle rect2 = new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height - 1);

                    e.Graphics.FillRectangle(mSB202020, rect);
                    using (var p = new Pen(mSBBlack)) {
                        e.Graphics.DrawRectangle(p, rect2);
                    }
                    e.Item.ForeColor = Color.White;
                }
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e) {
            base.OnRenderSeparator(e);
            // The separator is a one-pixel line at y 3. It starts at x 30, to the right of the
            // 26-pixel image margin and the line at x 28.
            Rectangle rect = new Rectangle(30, 3, e.Item.Width - 30, 1);
            e.Graphics.FillRectangle(mSB303030, rect);
        }

        /// <summary>
        /// Selected items get a black frame around a light square. Other items get a white frame
        /// around a dark gray-green square. In both cases the check image is drawn at (5, 3), the
        /// inner square's corner.
        /// </summary>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e) {
            base.OnRenderItemCheck(e);

            //If checked and Selected
            if (e.Item.Selected) {
                e.Graphics.FillRectangle(mSBBlack, mRectItem1);
                e.Graphics.FillRectangle(mSB220220220, mRectItem2);

                e.Graphics.DrawImage(e.Image, new Point(5, 3));
            } else {
                e.Graphics.FillRectangle(mSBWhite, mRectItem1);
                e.Graphics.FillRectangle(mSB255809090, mRectItem2);

                e.Graphics.DrawImage(e.Image, new Point(5, 3));
            }
        }

        /// <summary>
        /// Fills the whole strip dark, then the 26-pixel margin column and a line at x 28 in the
        /// same color, and finally a black border. The border uses Width - 1 and Height - 1 so its
        /// right and bottom edges stay inside the strip.
        /// </summary>
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e) {
            base.OnRenderImageMargin(e);
            Rectangle rect = new Rectangle(0, 0, e.ToolStrip.Width, e.ToolStrip.Height);
            e.Graphics.FillRectangle(mSB202020, rect);

            Rectangle rect2 = new Rectangle(0, 0, 26, e.AffectedBounds.Height);
            e.Graphics.FillRectangle(mSB202020, rect2);

            using (var p = new Pen(mSB202020)) {
                e.Graphics.DrawLine(p, 28, 0, 28, e.AffectedBounds.Height);
            }

            Rectangle rect3 = new Rectangle(0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
            using (var p = new Pen(mSBBlack)) {
                e.Graphics.DrawRectangle(p, rect3);
            }
        }
    }
}
