/*
 * Lets the user mark a rectangle on the image in a PictureView with two clicks, then zooms and
 * scrolls the view to it. The region is kept in image pixels and in view pixels, and Draw rebuilds
 * the view form whenever zoom or the image's on-screen position has changed. The first mouse-up
 * anchors a region at the click, moves stretch a corner and clamp it, and the second mouse-up
 * zooms to it and clears it. A paint must come before mouse handling, since paint supplies the
 * image offset and size that conversions and clamps use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariRex.Properties;

namespace BrariRex
{
    /// <summary>
    /// Names the eight grab points on the region's border, corners and edge midpoints, plus None
    /// for no grab point; mouse moves use it to choose which edges follow the pointer.
    /// </summary>
    public enum PositionSizableMode
    {
        UpMiddle,
        RightUp,
        RightMiddle,
        RightBottom,
        BottomMiddle,
        LeftBottom,
        LeftMiddle,
        LeftUp,
        None,
    }

    public class RegionOverlay : Overlay
    {
        /// <summary>
        /// Region in view pixels, the form that is drawn and edited by mouse moves; it is rebuilt
        /// from mMainRectInOrgImage when zoom or image offset change.
        /// </summary>
        public Rectangle mMainRectInView;
        /// <summary>
        /// Region in image pixels; it survives zoom and scroll changes and gives the size used to
        /// pick the zoom factor on the closing click.
        /// </summary>
        public Rectangle mMainRectInOrgImage;  
        public Pen mMainRctPen = new Pen(Color.Yellow, 2f);       
        public Pen mSubRctPen = new Pen(Color.White, 1f);     
        /// <summary>
        /// Zoom seen by the last rebuild of mMainRectInView; Draw compares against it to detect a
        /// zoom change, and LastXSt and LastYSt play the same part for the image offset.
        /// </summary>
        private double LastZoomValue = 0.0;
        /// <summary>
        /// Set by each mouse-up and cleared by the first move that goes more than 3 pixels on both
        /// axes from that click, which is when the grab corner is chosen.
        /// </summary>
        bool mNew = false;
        /// <summary>
        /// Starts true and flips on every mouse-up; while it is true mouse moves do not change the
        /// region, so the first click starts drawing and the second ends it.
        /// </summary>
        bool mIsClick = true;
        /// <summary>
        /// Where the last mouse-up happened, used for the 3-pixel start threshold.
        /// </summary>
        int mStartX;
        int mStartY;
        // The position last mouse
        int oldX;
        int oldY;
        // The position current mouse
        System.Drawing.Point mPosCurrentMouse;
        /// <summary>
        /// Side in pixels of the square handles built by CreateRectSizableNode.
        /// </summary>
        int sizeNodeRect = 8;
        /// <summary>
        /// Top-left of the displayed image inside the view, taken from each paint; every view/image
        /// conversion subtracts or adds it.
        /// </summary>
        int XSt;
        int YSt;
        int LastXSt = 0;
        int LastYSt = 0;
        /// <summary>
        /// Size in view pixels of the displayed image, also taken from each paint, and the bounds
        /// CheckPatternRectanglePostion clamps to.
        /// </summary>
        int WidthImage;
        int HeightImage;
        private Rectangle BackupRRect;
        private PositionSizableMode nodeSelectedChanged;
        /// <summary>
        /// Grab point being dragged; with None, a box past the image is shifted back rather than
        /// trimmed.
        /// </summary>
        private PositionSizableMode nodeSelected = PositionSizableMode.None;              
        /// <summary>
        /// Starts with a region placed one tenth of the view's size from the image origin and a
        /// quarter of its size, in image pixels: an 800 by 600 view gives (80, 60, 200, 150).
        /// </summary>
        public RegionOverlay(PictureView pv):base(pv)
        {
            mMainRectInOrgImage = new Rectangle(pv.Width / 10, pv.Height / 10, pv.Width / 4, pv.Height / 4);
        }

        /// <summary>
        /// Maps view pixels to image pixels by removing the image offset and dividing by zoom,
        /// rounding halves away from zero; it inverts the mapping below, so with offset 10 and zoom
        /// 2, view X 50 gives image X 20.
        /// </summary>
        private Rectangle ConvertRectViewToRectOrgImage(Rectangle _rRect)
        {
            Rectangle rRectRet = new Rectangle();
            rRectRet.X = (int)System.Math.Round(((_rRect.X - this.XSt) / mPictureView.Zoom), 0, MidpointRounding.AwayFromZero);            
            rRectRet.Y = (int)System.Math.Round(((_rRect.Y - this.YSt) / mPictureView.Zoom), 0, MidpointRounding.AwayFromZero);
            rRectRet.Width = (int)System.Math.Round((_rRect.Width / mPictureView.Zoom), 0, MidpointRounding.AwayFromZero);
            rRectRet.Height = (int)System.Math.Round((_rRect.Height / mPictureView.Zoom), 0, MidpointRounding.AwayFromZero);
            return rRectRet;
        }
        /// <summary>
        /// Maps image pixels to view pixels by multiplying by zoom, rounding halves away from zero,
        /// then adding the image offset; with zoom 1.5 and offset 10, image X 21 gives 31.5,
        /// rounded to 32, plus 10 is 42. Width and height are only scaled.
        /// </summary>
        private Rectangle ConvertRectOrgImageToRectView(Rectangle _rRect)
        {
            int iXSt = this.XSt;
            int iYSt = this.YSt;
            double dZoom = mPictureView.Zoom;
            Rectangle rRectRet = new Rectangle();
            rRectRet.X = (int)System.Math.Round((_rRect.X * dZoom), 0, MidpointRounding.AwayFromZero) + iXSt;
            rRectRet.Y = (int)System.Math.Round((_rRect.Y * dZoom), 0, MidpointRounding.AwayFromZero) + iYSt;
            rRectRet.Width = (int)System.Math.Round((_rRect.Width * dZoom), 0, MidpointRounding.AwayFromZero);
            rRectRet.Height = (int)System.Math.Round((_rRect.Height * dZoom), 0, MidpointRounding.AwayFromZero);
            return rRectRet; ;
        }
        /// <summary>
        /// Point form of the view-to-image mapping, with the same offset and rounding.
        /// </summary>
        private Point ConvertPointViewToPointInOrgImage(Point _ipPoint)
        {
            Point ipPointRet = new Point();
            ipPointRet.X = (int)System.Math.Round(((_ipPoint.X - this.XSt) / mPictureView.Zoom), 0, MidpointRounding.AwayFromZero);
            ipPointRet.Y = (int)System.Math.Round(((_ipPoint.Y - this.YSt) / mPictureView.Zoom), 0, MidpointRounding.AwayFromZero);
            return ipPointRet;
        }
        /// <summary>
        /// Point form of the image-to-view mapping, with the same offset and rounding.
        /// </summary>
        private Point ConvertPointInOrgImageToPointInView(Point _ipPoint)
        {
            int iXSt = this.XSt;
            int iYSt = this.YSt;
            double dZoom = mPictureView.Zoom;
            Point ipPointRet = new Point();
            ipPointRet.X = (int)System.Math.Round((_ipPoint.X * dZoom), 0, MidpointRounding.AwayFromZero) + iXSt;
            ipPointRet.Y = (int)System.Math.Round((_ipPoint.Y * dZoom), 0, MidpointRounding.AwayFromZero) + iYSt;
            return ipPointRet;
        }

        /// <summary>
        /// The mouse handlers are attached or detached on every change of activation, after the
        /// base class records the new state.
        /// </summary>
        public override bool Activate
        {
            get { return base.Activate; }
            set 
            {
                base.Activate = value;                
                if (value)
                {
                    AddEventToControls();
                }
                else
                {
                    RemoveEventToControls();
                }
            }
        }
        /// <summary>
        /// Removing the handlers before adding them keeps them from being subscribed twice when
        /// this runs again, since removing a delegate with the same target and method detaches an
        /// earlier one and does nothing if none is attached.
        /// </summary>
        private void InstallMouseEvent()
        {
          if (!readOnly)
          {  
            this.RemoveEventToControls();
            mPictureView.MouseDown+=new System.Windows.Forms.MouseEventHandler(this.mPtvSource_MouseDown);
            mPictureView.MouseUp+=new System.Windows.Forms.MouseEventHandler(this.mPtvSource_MouseUp);
            mPictureView.MouseMove+=new System.Windows.Forms.MouseEventHandler(this.mPtvSource_MouseMove);
          }
          else
          {
            mPictureView.MouseDown-=new System.Windows.Forms.MouseEventHandler(this.mPtvSource_MouseDown);
            mPictureView.MouseUp-=new System.Windows.Forms.MouseEventHandler(this.mPtvSource_MouseUp);
            mPictureView.MouseMove-=new System.Windows.Forms.MouseEventHandler(this.mPtvSource_MouseMove);
          }
        }

        private bool readOnly = false;
        /// <summary>
        /// Setting it attaches or detaches the mouse handlers at once, whether or not the overlay
        /// is active.
        /// </summary>
        public bool ReadOnly
        {
          get {return readOnly;}
          set {readOnly=value;this.InstallMouseEvent();}          
        }
        /// <summary>
        /// Besides attaching handlers, records the current zoom and rebuilds the view region so
        /// Draw does not rebuild it again for the same zoom.
        /// </summary>
        private void AddEventToControls()
        {
           this.InstallMouseEvent();
           LastZoomValue = mPictureView.Zoom;       
           mMainRectInView = ConvertRectOrgImageToRectView(mMainRectInOrgImage);
        }

        /// <summary>
        /// Rebuilds the view region from the image region using the offset recorded by the latest
        /// paint.
        /// </summary>
        public void Refresh()
        {
            mMainRectInView = ConvertRectOrgImageToRectView(mMainRectInOrgImage);
        }
        /// <summary>
        /// Clears the region to an empty rectangle, which maps to a zero-size box at the image
        /// offset.
        /// </summary>
        public void Reset()
        {
            mMainRectInOrgImage = new Rectangle();
            this.Refresh();
        }
        public void RemoveEventToControls()
        {
            mPictureView.MouseDown-=new System.Windows.Forms.MouseEventHandler(this.mPtvSource_MouseDown);
            mPictureView.MouseUp-=new System.Windows.Forms.MouseEventHandler(this.mPtvSource_MouseUp);
            mPictureView.MouseMove-=new System.Windows.Forms.MouseEventHandler(this.mPtvSource_MouseMove);
        }      
        /// <summary>
        /// 判斷是否在顯示圖像範圍
        /// </summary>
        public void CheckPatternRectanglePostion()
        {
            // While a grab point is selected, an edge past the image is trimmed so the opposite
            // edge stays put; otherwise the whole box is shifted. With XSt 10 and a box at X 4,
            // width 50: resizing gives X 10, width 44; moving gives X 10, width 50.
            if (mMainRectInView.X < XSt)
            {
                if (nodeSelected != PositionSizableMode.None)
                {
                    mMainRectInView.Width -= Math.Abs(XSt - mMainRectInView.X);
                }
                mMainRectInView.X = XSt;
            }
            if (mMainRectInView.Y < YSt)
            {
                if (nodeSelected != PositionSizableMode.None)
                {
                    mMainRectInView.Height -= Math.Abs(YSt - mMainRectInView.Y);
                }
                mMainRectInView.Y = YSt;
            }

            // Same rule for the right edge: with XSt 10, WidthImage 100 and a box at X 80, width
            // 50, resizing trims the width to 30 and leaves X at 80, while moving shifts X to 60.
            if ((mMainRectInView.X + mMainRectInView.Width) > (XSt + WidthImage))
            {
                if (nodeSelected != PositionSizableMode.None)
                {
                    mMainRectInView.Width = XSt + WidthImage - mMainRectInView.X;
                }
                mMainRectInView.X = XSt + WidthImage - mMainRectInView.Width;
            }

            if ((mMainRectInView.Y + mMainRectInView.Height) > (YSt + HeightImage))
            {
                if (nodeSelected != PositionSizableMode.None)
                {
                    mMainRectInView.Height = YSt + HeightImage - mMainRectInView.Y;
                }
                mMainRectInView.Y = YSt + HeightImage - mMainRectInView.Height;
            }

            // A box still wider or taller than the image after the shifts is cut to the image size
            // and put at its left or top edge.
            if (mMainRectInView.Width > WidthImage)
            {
                mMainRectInView.Width = WidthImage;
                mMainRectInView.X = XSt;
            }
            if (mMainRectInView.Height > HeightImage)
            {
                mMainRectInView.Height = HeightImage;
                mMainRectInView.Y = YSt;
            }
        }
        /// <summary>
        /// 滑鼠按下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mPtvSource_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {            
        }
        /// <summary>
        /// 滑鼠移動時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mPtvSource_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Saved so oldX and oldY can be updated after the region has been changed.
            mPosCurrentMouse = e.Location;            
            //First Movement
            if (mNew && (Math.Abs(e.X - mStartX) > 3 && Math.Abs(e.Y - mStartY) > 3))
            {
                // The first move more than 3 pixels on both axes from the click picks the corner
                // by its direction, and the region collapses to zero size at the click point so
                // that corner grows from there; moving right and down picks RightBottom.
                nodeSelected = GetMouseMoveDirection(e);
                if (nodeSelected != PositionSizableMode.None)
                {
                    mMainRectInView.X = this.oldX;
                    mMainRectInView.Y = this.oldY;
                    mMainRectInView.Width = 0;
                    mMainRectInView.Height = 0;
                }
                mNew = false;
            }
            // Nothing changes while no region is being drawn.
            if(mIsClick){return;}
            // Moves under 2 pixels on both axes are ignored and oldX and oldY keep their values,
            // so small steps add up until they pass that limit.
            if ((Math.Abs(e.X - oldX) < 2) && (Math.Abs(e.Y - oldY) < 2)) { return; }
            // Each case moves only the edges of the grabbed point by the change since oldX and
            // oldY; for LeftUp, X rises by the move and width falls by the same amount, so the
            // right edge stays fixed.
            switch (nodeSelected)
            {
                case PositionSizableMode.LeftUp:
                    mMainRectInView.X += e.X - oldX;
                    mMainRectInView.Width -= e.X - oldX;
                    mMainRectInView.Y += e.Y - oldY;
                    mMainRectInView.Height -= e.Y - oldY;
                    break;
                case PositionSizableMode.LeftMiddle:
                    mMainRectInView.X += e.X - oldX;
                    mMainRectInView.Width -= e.X - oldX;
                    break;
                case PositionSizableMode.LeftBottom:
                    mMainRectInView.Width -= e.X - oldX;
                    mMainRectInView.X += e.X - oldX;
                    mMainRectInView.Height += e.Y - oldY;
                    break;
                case PositionSizableMode.BottomMiddle:
                    mMainRectInView.Height += e.Y - oldY;
                    break;
                case PositionSizableMode.RightUp:
                    mMainRectInView.Width += e.X - oldX;
                    mMainRectInView.Y += e.Y - oldY;
                    mMainRectInView.Height -= e.Y - oldY;
                    break;
                case PositionSizableMode.RightBottom:
                    mMainRectInView.Width += e.X - oldX;
                    mMainRectInView.Height += e.Y - oldY;
                    break;
                case PositionSizableMode.RightMiddle:
                    mMainRectInView.Width += e.X - oldX;
                    break;
                case PositionSizableMode.UpMiddle:
                    mMainRectInView.Y += e.Y - oldY;
                    mMainRectInView.Height -= e.Y - oldY;
                    break;
            }
            // The image rectangle is taken after the clamping below, so it holds the clamped
            // region.
            CheckPatternRectanglePostion();
            // The anchor moves to the current pointer only after an applied step.
            oldX = mPosCurrentMouse.X;
            oldY = mPosCurrentMouse.Y;
            // Keeps position non-negative and size at least 1, which also covers a corner dragged
            // back past its opposite edge.
            CheckMainRectIfOutsideImage();
            mMainRectInOrgImage = this.ConvertRectViewToRectOrgImage(this.mMainRectInView);
            // Requests a repaint so the new box is drawn.
            mPictureView.Invalidate();
        }
        /// <summary>
        /// 滑鼠放開時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mPtvSource_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Each mouse-up toggles between starting a region and finishing it.
            mIsClick = !mIsClick;
            nodeSelected = PositionSizableMode.None;
            // The click point becomes the start for the 3-pixel threshold and the anchor of the
            // next region.
            this.mStartX = e.X;
            this.mStartY = e.Y;
            mNew = true;
            oldX = e.X;
            oldY = e.Y;
            // If the box reaches past the display canvas, this clears mIsClick, so a finishing
            // click then skips the zoom below and drawing goes on.
            CheckMainRectIfOutsideImage();            
            if (mIsClick)
            {
                mNew = false;
                this.CheckPatternRectanglePostion();
                // Center of the box in view pixels, turned into an image location before zooming
                // so it can be found again afterwards.
                Point MainRectInView_center=new Point(this.mMainRectInView.X+(this.mMainRectInView.Width/2),this.mMainRectInView.Y+(this.mMainRectInView.Height/2));
                Point ImgP1 = mPictureView.ToImageLocation(MainRectInView_center);
                Rectangle ImgPanelSize = mPictureView.ClientRectangle;
                      // Zoom that fits the region plus 2 pixels on each axis into the client area,
                      // taking the tighter axis; the 2 also keeps a zero-size region from dividing
                      // by zero. An 800 by 600 client and a 198 by 98 region give min(4, 6) = 4.
                      float dZoomValue1 = Math.Min((float)ImgPanelSize.Width / (mMainRectInOrgImage.Width + 2), (float)ImgPanelSize.Height / (mMainRectInOrgImage.Height + 2));                      
                      mPictureView.ZoomTo(dZoomValue1);
                      Point p1 = mPictureView.ToScreenLocation(ImgP1);                                            

                      // How far the zoom moved the region's center on screen; adding it to the
                      // current scroll values scrolls that point back to where the center was.
                      int val3 = p1.X - MainRectInView_center.X;
                      int val4 = p1.Y - MainRectInView_center.Y;
              
                      int val5=mPictureView.HorizontalScroll.Value + val3;
                      int val6=mPictureView.VerticalScroll.Value + val4;
                      mPictureView.AutoScrollPosition = new Point(val5,val6);

                      // The region is cleared once the view has zoomed to it.
                      mMainRectInOrgImage = new Rectangle();
            }
        }

        /// <summary>
        /// 繪圖模式
        /// 此為DrawOverlayEventHandler委派事件，覆蓋override
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="OverlayPaintEventArgs"/> instance
        /// containing the event data.</param>
        protected override void Overlay_PaintOverlay(object sender, OverlayPaintEventArgs e)
        {
            Rectangle rect = mMainRectInView;            
            rect.Inflate(3, 3);
            // Records where and how large the image is drawn in this paint; conversions and clamps
            // use these values until the next paint.
            this.XSt = e.x;
            this.YSt = e.y;
            this.WidthImage = e.width;
            this.HeightImage = e.height;
            Draw(e.e.Graphics, mMainRctPen);
        }
        /// <summary>
        /// Picks a corner from the pointer's position relative to oldX and oldY; ties go to the
        /// right or bottom, so no movement on an axis counts as right or down.
        /// </summary>
        private PositionSizableMode GetMouseMoveDirection(MouseEventArgs e)
        {
            if (e.X >= oldX && e.Y >= oldY)
            {
                return PositionSizableMode.RightBottom;
            }
            if (e.X >= oldX && e.Y < oldY)
            {
                return PositionSizableMode.RightUp;
            }
            if (e.X < oldX && e.Y >= oldY)
            {
                return PositionSizableMode.LeftBottom;
            }
            if (e.X < oldX && e.Y < oldY)
            {
                return PositionSizableMode.LeftUp;
            }
            return PositionSizableMode.None;
        }
        public void Draw(Graphics g, Pen pen)
        {
            if (!activate) return;
            // The view region is rebuilt from the image region only when zoom or image offset
            // changed since the last rebuild, so mouse edits made at the same zoom and offset are
            // drawn as they are.
            if (mPictureView.Zoom != LastZoomValue || this.LastXSt != this.XSt || this.LastYSt != this.YSt)
            {
                mMainRectInView = ConvertRectOrgImageToRectView(mMainRectInOrgImage);
                LastZoomValue = mPictureView.Zoom;
                this.LastXSt = this.XSt;
                this.LastYSt = this.YSt;
            }
            g.DrawRectangle(pen, mMainRectInView);
        }
        /// <summary>
        /// Returns the handle square for a grab point on the given rectangle, or an empty rectangle
        /// for None; for a box (10, 20, 100, 50), RightMiddle is centered at (110, 45) and gives
        /// (106, 41, 8, 8).
        /// </summary>
        private Rectangle GetRect(PositionSizableMode p, Rectangle Rectangle)
        {
            switch (p)
            {
                case PositionSizableMode.LeftUp:
                    return CreateRectSizableNode(Rectangle.X, Rectangle.Y);
                case PositionSizableMode.LeftMiddle:
                    return CreateRectSizableNode(Rectangle.X, Rectangle.Y + (Rectangle.Height / 2));
                case PositionSizableMode.LeftBottom:
                    return CreateRectSizableNode(Rectangle.X, Rectangle.Y + Rectangle.Height);
                case PositionSizableMode.BottomMiddle:
                    return CreateRectSizableNode(Rectangle.X + (Rectangle.Width / 2), Rectangle.Y + Rectangle.Height);
                case PositionSizableMode.RightUp:
                    return CreateRectSizableNode(Rectangle.X + Rectangle.Width, Rectangle.Y);
                case PositionSizableMode.RightBottom:
                    return CreateRectSizableNode(Rectangle.X + Rectangle.Width, Rectangle.Y + Rectangle.Height);
                case PositionSizableMode.RightMiddle:
                    return CreateRectSizableNode(Rectangle.X + Rectangle.Width, Rectangle.Y + (Rectangle.Height / 2));
                case PositionSizableMode.UpMiddle:
                    return CreateRectSizableNode(Rectangle.X + (Rectangle.Width / 2), Rectangle.Y);
            }
            return new Rectangle();
        }
        /// <summary>
        /// Builds a square of side sizeNodeRect centered on (x, y).
        /// </summary>
        private Rectangle CreateRectSizableNode(int x, int y)
        {
            return new Rectangle(x - sizeNodeRect / 2, y - sizeNodeRect / 2, sizeNodeRect, sizeNodeRect);
        }
        /// <summary>
        /// Unlike CheckPatternRectanglePostion, this works against fixed bounds: zero for the left
        /// and top, and the view's display canvas for the right and bottom.
        /// </summary>
        private void CheckMainRectIfOutsideImage()
        {
            if (mMainRectInView.X < 0)
            {
                mMainRectInView.X = 0;
            }
            if (mMainRectInView.Y < 0)
            {
                mMainRectInView.Y = 0;
            }
            if (mMainRectInView.Width <= 0)
            {
                mMainRectInView.Width = 1;
            }
            if (mMainRectInView.Height <= 0)
            {
                mMainRectInView.Height = 1;
            }
            Rectangle rt = mPictureView.getDspImageCanvas();
            // A box past the canvas's right edge gets its left edge placed its width plus 1 pixel
            // left of that edge, its width set to 0, and mIsClick cleared so drawing goes on; the
            // bottom edge is handled the same way.
            if (mMainRectInView.Right > rt.Right)
            {
                mMainRectInView.X = rt.Right - mMainRectInView.Width-1;
                mMainRectInView.Width = 0;
                mIsClick = false;
            }
            if (mMainRectInView.Bottom > rt.Bottom)
            {
                mMainRectInView.Y = rt.Bottom - mMainRectInView.Height-1;
                mMainRectInView.Height = 0;
                mIsClick = false;
            }            
        }
        /// <summary>
        /// Disposes the view's image, repaints the view and drops this overlay's reference to it;
        /// members here that read mPictureView cannot be used afterwards.
        /// </summary>
        private void FreeResource()
        {
            mPictureView.Image.Dispose();
            mPictureView.Refresh();
            mPictureView = null;
        }
    }
}
