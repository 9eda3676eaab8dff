/*
 * Paints text labels over the image in a PictureView, each label a TextLayer placed and sized in
 * image pixels. On each paint while the overlay is active, every label's font size and start point
 * are scaled by the current zoom and the point is offset by where the image is drawn, so labels
 * stay on the same image spot when zooming or scrolling.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BrariRex
{
    public class StringOverlays : Overlay
    {
        /// <summary>
        /// The text layers
        /// </summary>       
        public List<TextLayer> mTextLayer;

        /// <summary>
        /// Starts with an empty label list; labels in mTextLayer are drawn in list order, later
        /// ones over earlier ones.
        /// </summary>
        public StringOverlays(PictureView pv)
            : base(pv)
        {
            mTextLayer = new List<TextLayer>();
        }

        /// <summary>
        /// 啟動圖片
        /// </summary>
        public override bool Activate
        {
            get { return base.Activate; }
            set
            {
                base.Activate = value;                
                if (value)
                {
                    EnableResources();
                }
                else
                {
                    DisableResources();
                }
            }
        }

        /// <summary>
        /// 是否啟動圖片
        /// </summary>
        private void EnableResources()
        {
        }

        /// <summary>
        /// 取消所啟動之圖片
        /// </summary>
        private void DisableResources()
        {
        }
        /// <summary>
        /// 劃圖
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">An <see cref="OverlayPaintEventArgs"/> instance
        /// containing the event data.</param>
        protected override void Overlay_PaintOverlay(object sender, OverlayPaintEventArgs e)
        {
            if (!base.activate) return;
            DrawGraph(e.e.Graphics, e.x, e.y, e.width, e.height);
        }
        private void DrawGraph(Graphics g, int x, int y, int w, int h)
        {
            // Any exception ends the loop without notice, so labels after a failing one are not
            // drawn in that paint.
            try
            {                
                if (mTextLayer != null && (mTextLayer.Count > 0))
                {
                    foreach (TextLayer TxLayer in mTextLayer)
                    {
                        // A label whose scaled size truncates to 0 is skipped: size 8 at zoom 0.1
                        // gives 0. Start (100, 50) at zoom 1.5 with the image at (10, 20) is drawn
                        // at (160, 95).
                        if (this.ToImageLocation(TxLayer.FontSize) > 0)
                            g.DrawString(TxLayer.StringDsp, new Font(TxLayer.mFont.FontFamily, this.ToImageLocation(TxLayer.FontSize)), new SolidBrush(TxLayer.Color), new Point(this.ToImageLocation(TxLayer.StartPoint.X) + x, this.ToImageLocation(TxLayer.StartPoint.Y) + y));
                    }
                }
            }
            catch
            {                
            }            
        }
        /// <summary>
        /// Scales an image-space value by zoom and truncates toward zero: 7 at zoom 0.5 gives 3.
        /// </summary>
        private int ToImageLocation(float Pos)
        {
            return (int)((float)Pos * mPictureView.Zoom);
        }
    }
}
