/*
 * Shows a bitmap in an auto-scrolling user control, scaled by a zoom value and centred when it
 * fits. It supports mouse-wheel and double-click zoom anchored at the cursor, drag-panning, a
 * rubber-band selection, and conversion between control and image pixels. The Image setter keeps
 * the given bitmap as the original and paints from a clone; UpdateSize and UpdateZoom write the
 * scaled size into AutoScrollMinSize, and getDspImageCanvas derives the drawn rectangle from that
 * size, the client area and the scroll position. That rectangle is shared by the conversions, the
 * painter and the mouse handlers. Init must run first, since it hooks the mouse handlers, creates
 * the overlays that draw through PaintOverlay, and turns on scrolling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrariRex
{
    /// <summary>
    /// Picture viewer user control with scroll ability and pan ability
    /// </summary>
    public class PictureView : UserControl
    {
        /// <summary>
        /// Upper zoom limit, checked by ValidateZoom together with the short.MaxValue size limit.
        /// </summary>
        private static float MAX_ZOOM_VALUE = 100.0f;
        /// <summary>
        /// Lower zoom limit; ZoomOut rejects any quotient below it.
        /// </summary>
        private static float MIN_ZOOM_VALUE = 0.05f;

        /// <summary>
        /// The bitmap passed to Image or loaded from file; Flip, Mirror, Rotate90 and
        /// SaveImageWithOverlay work on it directly.
        /// </summary>
        private Bitmap orgImage = null;
        /// <summary>
        /// Clone of orgImage that OnPaint draws; Flip, Mirror and Rotate90 transform it alongside
        /// orgImage so the two stay alike.
        /// </summary>
        private Bitmap dspImage = null;

        /// <summary>
        /// Scale from image pixels to control pixels: 1.0 is 1:1, 2.0 draws each image pixel as a
        /// 2x2 block.
        /// </summary>
        public float zoom = 1.0f;
        /// <summary>
        /// Multiplier for ZoomIn and divisor for ZoomOut; with 1.5, two zoom-ins go from 1.0 to 1.5
        /// to 2.25.
        /// </summary>
        public float zoomFactor = 1.5f;
        private string fileName;



        /// <summary>
        /// Set by UpdateSize from dspImage, so it holds the unscaled pixel size; every caller
        /// multiplies by zoom to get the drawn size.
        /// </summary>
        public int width;//display image width.
        public int height;//display image height.

        /// <summary>
        /// IsCropping arms the selection mode; IsDragging is true only between a left press in that
        /// mode and the next mouse up.
        /// </summary>
        bool IsCropping;
        bool IsDragging;

        // Description of the marquee region
        Point pointStartInImage;//mouse down position
        Point pointEndInImage;//mouse up position
        Point pointStartInScreen;//mouse down position
        Point pointEndInScreen;//mouse up position

        /// <summary>
        /// Last mouse position used for panning; each MouseMove scrolls by the difference from it
        /// and then replaces it, so spans are incremental.
        /// </summary>
        Point pointOrgMoveImg;
        Point pointCureMoveImg;
        bool isMoveImage = false;
        private bool mEnableMouseScroll = true;
        /// <summary>
        /// Overlays notified through UpdatePicture whenever a new Image is assigned.
        /// </summary>
        public List<Overlay> mOverlayList = new List<Overlay>();

        #region UserDefinedEvent Definition

        /// <summary>
        /// 一个可绘制的控制项
        /// </summary>
        public event EventHandler<OverlayPaintEventArgs> PaintOverlay;

        #endregion

        #region Constructors and Destructors

        public PictureView()
        {
            Init();
        }

        public PictureView(string fileName)
        {
            // LoadImage runs before Init, so the image is already in place when Init calls
            // UpdateSize.
            LoadImage(fileName);
            Init();
        }

        public PictureView(Bitmap image)
        {
            this.Image = image;
            Init();
        }

        #endregion

        #region Properties

        public bool IsMoveImage
        {
            get { return isMoveImage; }
            set
            {
                if (value)
                {
                    // Records where the pan starts, so the first MouseMove measures its span from
                    // the current cursor rather than from an old point.
                    pointOrgMoveImg = this.PointToClient(Control.MousePosition);
                }
                isMoveImage = value;
            }
        }

        /// <summary>
        /// 是否允许鼠标滚轮可以缩放显示
        /// </summary>
        public bool EnableMouseScroll
        {
            get { return mEnableMouseScroll; }
            set
            {
                mEnableMouseScroll = value;
                // Changing this setting also ends any pan in progress.
                isMoveImage = false;
            }
        }

        public Bitmap Image
        {
            get => this.orgImage;
            set
            {
                // The caller's bitmap is kept as the original reference; only the display bitmap
                // is a clone.
                orgImage = value;

                if (orgImage != null)
                {
                    // The old clone is disposed before being replaced; orgImage itself is not
                    // disposed here.
                    if (dspImage != null) dspImage.Dispose();
                    dspImage = (Bitmap)orgImage.Clone();
                }
                else
                {
                    dspImage = null;
                }

                // Refreshes width, height and the scroll extent for the new size; with a null
                // image UpdateSize returns early and the previous values remain.
                UpdateSize();

                foreach (Overlay ovl in mOverlayList)
                {
                    ovl.UpdatePicture();
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// 鼠标单击定义事件
        /// </summary>
        public delegate void DelegateOnClick(Point imgPoint);
        /// <summary>
        /// Raised for a left click, with the clicked position in image pixels, clamped into the
        /// image.
        /// </summary>
        public event DelegateOnClick Clicked;

        public delegate void DelegateRightMouseClick();
        /// <summary>
        /// Raised for a click with any button other than the left one.
        /// </summary>
        public event DelegateRightMouseClick OnRightMouseClicked;
        #endregion



        #region 外部接口
        /// <summary>
        /// 外部访问图像的宽度
        /// </summary>
        public int ImageWidth
        {
            get { return width; }
        }

        /// <summary>
        /// 外部访问图像的高度
        /// </summary>
        public int ImageHeight
        {
            get { return height; }
        }

        /// <summary>
        /// 外部访问缩放系数
        /// </summary>
        public float Zoom
        {
            set
            {
                // The value is not checked against the zoom limits; RefreshUI recomputes the
                // scroll extent, and ZoomChanged is not raised.
                this.zoom = value;
                updateMicrometPerPixel();
                RefreshUI();
            }
            get { return zoom; }
        }

        /// <summary>
        /// 外部访问文件名
        /// </summary>
        public string FileName
        {
            get { return fileName; }
        }

        /// <summary>
        /// Zoom factor for each zoom
        /// </summary> 
        public float ZoomFactor
        {
            get { return this.zoomFactor; }
            set { this.zoomFactor = value; }
        }
        #endregion

        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current location prevents the panel from
            // scrolling to a child control when the child control receives focus
            return this.AutoScrollPosition;
        }

        /// <summary>
        /// With the ruler shown, the display value is the original divided by zoom: 30 at zoom 2
        /// gives 15 per screen pixel. With the ruler hidden, the display value is left unchanged.
        /// </summary>
        private void updateMicrometPerPixel()
        {
            if (!mShowRuler)
            {
                return;
            }
            mMicrometPerPixelDisplay = mMicrometPerPixelOrigin / zoom;
        }

        private double mMicrometPerPixelDisplay = 30.0;

        private double mMicrometPerPixelOrigin = 30.0;

        public double MicrometPerPixel
        {
            get => mMicrometPerPixelOrigin;
            set
            {
                mMicrometPerPixelOrigin = value;
                updateMicrometPerPixel();
            }
        }

        private bool mShowRuler = false;
        public bool ShowRuler { get => mShowRuler; set
            {
                mShowRuler = value;
                updateMicrometPerPixel();
            }
            }

        public FigureOverlay mOverlay;
        public StringOverlays mStringOverlay;
        public RegionOverlay mRegionOverlay;


        /// <summary>
        /// Raised by UpdateZoom, with null event arguments.
        /// </summary>
        public event EventHandler ZoomChanged;

        public delegate void SelectionEventHandler(Object sender, SelectionEventArgs e);

        /// <summary>
        /// 鼠标移动区域定义事件
        /// </summary>
        public event SelectionEventHandler MouseImagePosition;

        /// <summary>
        /// 选择区域改变定义事件
        /// </summary>
        public event SelectionEventHandler SelectionChanged;

        #region Method to manipulate screen and image mapping

        /// <summary>
        /// Image等比更新，不受鼠标样式影响, orgImage: (imgx,imgy) => dspImage: (imgx*ZOOM, imgy*ZOOM) => screen: (imgx*ZOOM + canvas.X,imgy*ZOOM + canvas.Y)
        /// </summary>
        /// <returns>
        /// Rectangle
        /// </returns>
        public Rectangle getDspImageCanvas()
        {
            Rectangle r; // Client rectangle
            r = this.ClientRectangle;
            
            int width = (int)(this.width * zoom);
            int height = (int)(this.height * zoom);

            // When the scaled image is wider than the client area, the canvas follows the scroll
            // position, which WinForms reports as zero or negative; otherwise it is centred.
            // Example: a 400-wide client and a 200-pixel image at zoom 1.5 (300 wide) give X =
            // (400-300)/2 = 50.
            int canvasx = (r.Width < width)? this.AutoScrollPosition.X : (r.Width - width) / 2;
            int canvasy = (r.Height < height) ? this.AutoScrollPosition.Y : (r.Height - height) / 2;

            return new Rectangle(canvasx, canvasy, width, height);
        }

        /// <summary>
        /// Horizontal centring offset only: half the spare width when the scaled image fits,
        /// otherwise 0 whatever the scroll position.
        /// </summary>
        public int getDisplayImageCanvasOffsetX()
        {
            Rectangle r; // Client rectangle
            r = this.ClientRectangle;

            int width = (int)(this.width * zoom);

            if (r.Width >= width)
            {
                return (r.Width - width) / 2;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// Convert from org to display position
        /// </summary>
        /// <param name="_rect"></param>
        /// <returns></returns>
        public Rectangle ConvertFromOrgToDsp(Rectangle _rect)
        {
            Rectangle rect;
            rect = new Rectangle();

            // Only the size is scaled here; the location goes through ToScreenLocation, which also
            // adds the canvas offset.
            rect.Width = (int)(_rect.Width * zoom);
            rect.Height = (int)(_rect.Height * zoom);


            Rectangle r; // Client rectangle
            r = this.ClientRectangle;


            rect.Location = ToScreenLocation(_rect.Location);

            return rect;
        }

        /// <summary>
        /// Converts only an x coordinate: with the canvas at X = 50 and zoom 1.5, screen x 65 gives
        /// (65-50)/1.5 = 10. The cast truncates toward zero, so screen x 49 also yields 0.
        /// </summary>
        public int ToImageLocation(int scrPointX)
        {
            Rectangle canvas = getDspImageCanvas();
            int xPos = (int)((scrPointX - canvas.X) / zoom);
            return xPos;
        }



        /// <summary>
        /// Converts only a y coordinate, by scaling and then adding the canvas top.
        /// </summary>
        public int ToScreenLocation(int imgPointY)
        {
            Rectangle canvas = getDspImageCanvas();  
            int yPos = (int)(imgPointY * zoom) + canvas.Y;

            return yPos;
        }

        /// <summary>
        /// 坐标变换，变换显示控制内的坐标到原始图像坐标
        /// </summary>
        /// <param name="scrPoint"></param>
        /// <returns></returns>
        public Point ToImageLocation(Point scrPoint)
        {
            Point imgPoint;
            imgPoint = new Point();

            Rectangle canvas = getDspImageCanvas();

            // Not clamped: points outside the drawn image produce coordinates outside the image,
            // unlike GetImageAndScreenPoints.
            imgPoint.X = (int)((scrPoint.X - canvas.X) / zoom);
            imgPoint.Y = (int)((scrPoint.Y - canvas.Y) / zoom);

            return imgPoint;
        }

        /// <summary>
        /// 坐标变换，变换原始图像坐标到显示控件内的坐标
        /// </summary>
        /// <param name="imgPoint"></param>
        /// <returns></returns>
        public Point ToScreenLocation(Point imgPoint)
        {
            Point scrPoint;
            scrPoint = new Point();

            Rectangle canvas = getDspImageCanvas();

            // Inverse of ToImageLocation; image x 10 at zoom 1.5 with canvas X 50 maps to 65.
            // Because of truncation, a round trip can shift a point by a pixel.
            scrPoint.X = (int)(imgPoint.X * zoom) + canvas.X;
            scrPoint.Y = (int)(imgPoint.Y * zoom) + canvas.Y;

            return scrPoint;
        }

        /// <summary>
        /// Last canvas computed in OnPaint; between paints it can lag behind zoom or scroll
        /// changes.
        /// </summary>
        Rectangle canvas;

        public Rectangle Canvas
        {
            get { return canvas; }
            set { canvas = value; }
        }
        #endregion

        #region Method to actually paint the image
        protected override void OnPaint(PaintEventArgs e)
        {
            // Without an image only the base painting runs, so no frame is drawn and PaintOverlay
            // is not raised.
            if (dspImage == null)
            {
                base.OnPaint(e);
                return;
            }

            Graphics g;
            g = e.Graphics;

            Rectangle r; // Client rectangle
            r = this.ClientRectangle;

            Pen myPen = new Pen(Color.FromArgb(0, 0, 0));
            canvas = this.getDspImageCanvas();

            // The one-pixel frame sits just outside the canvas on every side.
            g.DrawRectangle(myPen, canvas.X-1, canvas.Y-1, canvas.Width+1, canvas.Height+1);
            // Nearest-neighbour sampling keeps magnified pixels as sharp blocks instead of
            // blending them.
            g.InterpolationMode =
            System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            g.DrawImage(dspImage, canvas.X, canvas.Y, canvas.Width, canvas.Height);

            myPen.Dispose();

            if (this.PaintOverlay != null)
            {
                // Overlay handlers get the canvas rectangle so they can map image coordinates to
                // the control with the same offset and scale.
                this.PaintOverlay(this, new OverlayPaintEventArgs(e, dspImage, canvas.X, canvas.Y, canvas.Width, canvas.Height));
            }

            base.OnPaint(e);
        }
        #endregion

        protected override void OnClick(EventArgs e)
        {
            // Focus is taken because WinForms delivers mouse-wheel messages to the focused
            // control.
            this.Focus();
            try
            {
                // The cast assumes the click came from the mouse; if it throws, the empty catch
                // drops the click.
                MouseEventArgs mouseEvent = (MouseEventArgs)e;
                if (mouseEvent.Button == MouseButtons.Left)
                {
                    Point imgPoint;
                    imgPoint = new Point();

                    Point scrPoint;
                    scrPoint = new Point();

                    GetImageAndScreenPoints(mouseEvent.Location, out imgPoint, out scrPoint);

                    if (Clicked != null)
                    {
                        this.Clicked(imgPoint);
                    }
                }
                else
                {
                    if (OnRightMouseClicked != null)
                    {
                        OnRightMouseClicked();
                    }
                }
            }
            catch
            {
            }
        }

        public void UpdateZoom()
        {
            // The scroll extent equals the scaled image size, which shows or hides the scroll bars
            // for the new zoom.
            this.AutoScrollMinSize = new Size(
            (int)(width * zoom),
            (int)(height * zoom));

            updateMicrometPerPixel();

            this.Invalidate();

            if (ZoomChanged != null)
            {
                ZoomChanged(this, null);
            }
        }

        public void ZoomIn()
        {
            // Example: zoom 2 with factor 1.5 proposes 3; it is applied only if ValidateZoom
            // accepts it.
            float z = zoom * zoomFactor;
            if(!ValidateZoom(z))
            {
                return;
            }
            zoom = z;
            UpdateZoom();
        }

        public void ZoomTo(float z)
        {
            // ZoomTo bypasses ValidateZoom and the minimum, so any value is accepted.
            zoom = z;
            UpdateZoom();
        }

        public bool ValidateZoom(float z)
        {
            // ValidateZoom reads orgImage, so an image must be loaded before it is called.
            double newWidth = this.orgImage.Width*z;
            double newHeight = this.orgImage.Height * z;
            // Both scaled dimensions must fit in a short: a 4000-pixel-wide image passes at zoom 8
            // (32000) but fails at 8.5 (34000).
            if ((z <= MAX_ZOOM_VALUE) && (newWidth <= short.MaxValue) && (newHeight <= short.MaxValue))
            {
                return true;
            }
            return false;
        }

        public void ZoomOut()
        {
            float z = zoom / zoomFactor;
            if (z >= MIN_ZOOM_VALUE)
            {
                zoom = z;
                UpdateZoom();
            }
        }

        public void FitToScreen()
        {
            Rectangle r; // Client rectangle
            r = this.ClientRectangle;
            // The +2 leaves room for the frame drawn one pixel outside the canvas on each side.
            // Example: a 400x300 client and a 798x398 image give min(400/800, 300/400) = 0.5.
            zoom = Math.Min((float)r.Width / (width + 2), (float)r.Height / (height + 2));
            UpdateZoom();
        }

        public void Flip()
        {
            // Rotating 180° and flipping horizontally amounts to a vertical flip; the size is
            // unchanged, so a repaint is enough.
            orgImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            dspImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            this.Invalidate();
        }

        public void Mirror()
        {
            orgImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
            dspImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
            this.Invalidate();
        }

        public void Rotate90()
        {
            // A quarter turn swaps width and height, so RefreshUI is needed to update the stored
            // size and the scroll extent.
            orgImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
            dspImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
            RefreshUI();
        }

        /// <summary>
        /// Convert coordinates from mouse position to image position
        /// </summary>
        /// <param name="point">Mouse position</param>
        /// <param name="imgPoint">Image position</param>
        /// <param name="screenPoint">Screen position of the image point</param>
        public void GetImageAndScreenPoints(Point point, out Point imgPoint, out Point screenPoint)
        {
            Rectangle r; // Client rectangle
            r = this.ClientRectangle;

            int width = (int)(this.width * zoom);
            int height = (int)(this.height * zoom);

            // Same canvas origin as getDspImageCanvas, computed inline.
            int x = (r.Width < width) ? this.AutoScrollPosition.X : (r.Width - width) / 2;
            int y = (r.Height < height) ? this.AutoScrollPosition.Y : (r.Height - height) / 2;

            // Clamps the mouse into the drawn image, so dragging past an edge pins the point to
            // the border pixel.
            int X = Math.Min(Math.Max(x, point.X), x + width - 1);
            int Y = Math.Min(Math.Max(y, point.Y), y + height - 1);

            // Example: canvas X 50, zoom 2 and mouse X 71 give image X (71-50)/2 = 10.
            X = (int)((X - x) / zoom);
            Y = (int)((Y - y) / zoom);

            imgPoint = new Point(X, Y);
            // The screen point is rebuilt from the truncated image point, so the selection frame
            // snaps to image pixel boundaries. It is then converted to screen coordinates for
            // DrawReversibleFrame.
            screenPoint = this.PointToScreen(new Point((int)((X * zoom) + x), (int)((Y * zoom) + y)));
        }

        /// <summary>
        /// point1.x < point2.x, point1.y < point2.y
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        private void NormalizePoints(ref Point pt1, ref Point pt2)
        {
            // Copies are needed because pt1 is changed before pt2 is computed from the old values.
            Point _temp = pt1;
            Point _temp2 = pt2;
            pt1.X = Math.Min(_temp.X, _temp2.X);
            pt1.Y = Math.Min(_temp.Y, _temp2.Y);
            pt2.X = Math.Max(_temp.X, _temp2.X);
            pt2.Y = Math.Max(_temp.Y, _temp2.Y);
        }

        private void DrawSelectionFrame(Graphics g)
        {
            Point pt1 = pointStartInScreen;
            Point pt2 = pointEndInScreen;

            NormalizePoints(ref pt1, ref pt2);

            // The frame is drawn by inverting pixels, so drawing the same rectangle twice erases
            // it; the +1 makes both corners inclusive.
            ControlPaint.DrawReversibleFrame(new Rectangle(pt1.X, pt1.Y, pt2.X - pt1.X + 1, pt2.Y - pt1.Y + 1),
                Color.White, FrameStyle.Dashed);
        }

        private void Crop()
        {
            // Toggles the armed crop mode, with the cross cursor showing that it is on.
            if (IsCropping == false)
            {
                this.IsCropping = true;
                this.Cursor = Cursors.Cross;
            }
            else
            {
                IsCropping = false;
                this.Cursor = Cursors.Default;
            }
        }

        private void PictureView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right press cancels the armed crop mode, unless a selection drag is in
                // progress.
                if (!IsDragging)
                {
                    IsCropping = false;
                    this.Cursor = Cursors.Default;
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (IsCropping)
                {
                    IsDragging = true;
                    // Capturing the mouse keeps MouseMove and MouseUp arriving when the drag
                    // leaves the control.
                    this.Capture = true;

                    GetImageAndScreenPoints(new Point(e.X, e.Y), out pointStartInImage, out pointStartInScreen);

                    // Start and end begin equal, so the first frame covers a single pixel and the
                    // first MouseMove has a frame to erase.
                    pointEndInImage = pointStartInImage;
                    pointEndInScreen = pointStartInScreen;

                    Graphics g = this.CreateGraphics();
                    DrawSelectionFrame(g);
                    g.Dispose();
                }

                if (Image == null)
                    return;

                Rectangle canvas = this.getDspImageCanvas();
                Rectangle r = this.ClientRectangle; // Client rectangle
            }
        }

        private void PictureView_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsDragging)
            {
                // Ends the drag and the crop mode together, so each selection needs crop mode to
                // be armed again.
                IsDragging = IsCropping = false;
                this.Capture = false;
                this.Cursor = Cursors.Default;
                Graphics g = this.CreateGraphics();
                // Draws the last frame a second time, which erases it.
                DrawSelectionFrame(g);
                g.Dispose();
                // After this, the image start point is the top-left corner and the end point the
                // bottom-right corner of the selection.
                NormalizePoints(ref pointStartInImage, ref pointEndInImage);
            }

            if (IsMoveImage && this.mEnableMouseScroll)
            {
                IsMoveImage = false;
                this.Cursor = Cursors.Default;
            }
        }

        private void PictureView_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsDragging)
            {
                // The old frame is erased, the end point moved and the new frame drawn, in that
                // order; drawing before erasing would leave trails.
                Graphics g = this.CreateGraphics();
                DrawSelectionFrame(g);
                GetImageAndScreenPoints(new Point(e.X, e.Y), out pointEndInImage, out pointEndInScreen);
                DrawSelectionFrame(g);
                g.Dispose();

                if (SelectionChanged != null)
                {
                    Point pt1 = pointStartInImage;
                    Point pt2 = pointEndInImage;

                    NormalizePoints(ref pt1, ref pt2);

                    // The size is inclusive: start (10,5) and end (3,8) give location (3,5) and
                    // size 8x4.
                    SelectionChanged(this, new SelectionEventArgs(pt1,
                        new Size(pt2.X - pt1.X + 1, pt2.Y - pt1.Y + 1)));
                }
            }
            else if (MouseImagePosition != null)
            {
                Rectangle r;

                //鼠标移动响应显示图像坐标系统信息
                r = this.ClientRectangle;

                int width = (int)(this.width * zoom);
                int height = (int)(this.height * zoom);

                int x = (r.Width < width) ? this.AutoScrollPosition.X : (r.Width - width) / 2;
                int y = (r.Height < height) ? this.AutoScrollPosition.Y : (r.Height - height) / 2;

                // Positions outside the drawn image are reported as (-1,-1).
                if ((e.X >= x && e.Y >= y) && (e.X < x + width && e.Y < y + height))
                {
                    MouseImagePosition(this, new SelectionEventArgs(new Point((int)((e.X - x) / zoom), (int)((e.Y - y) / zoom))));
                }
                else
                {
                    MouseImagePosition(this, new SelectionEventArgs(new Point(-1, -1)));
                }
            }

            //鼠标拖动图像累加滚动条位置
            if (IsMoveImage && this.mEnableMouseScroll)
            {
                pointCureMoveImg = e.Location;
                // An axis is panned only when it has a scroll range.
                if (HorizontalScroll.Maximum > 0)
                {
                    if (this.Cursor != Cursors.Hand)
                    {
                        this.Cursor = Cursors.Hand;
                    }
                    // The span is previous minus current, so moving the mouse left by 10 pixels
                    // adds 10 to the scroll value and the image follows the mouse.
                    int span = pointOrgMoveImg.X - pointCureMoveImg.X;
                    // Out-of-range results are pinned to 0 or Maximum, since a scroll bar throws
                    // when given a value outside its range.
                    if ((span + this.HorizontalScroll.Value) < 0)
                    {
                        this.HorizontalScroll.Value = 0;
                    }
                    else if ((span + this.HorizontalScroll.Value) > this.HorizontalScroll.Maximum)
                    {
                        this.HorizontalScroll.Value = this.HorizontalScroll.Maximum;
                    }
                    else
                    {
                        this.HorizontalScroll.Value += span;
                    }
                }
                if (VerticalScroll.Maximum > 0)
                {
                    if (this.Cursor != Cursors.Hand)
                    {
                        this.Cursor = Cursors.Hand;
                    }
                    int span = pointOrgMoveImg.Y - pointCureMoveImg.Y;
                    if ((span + VerticalScroll.Value) < 0)
                    {
                        this.VerticalScroll.Value = 0;
                    }
                    else if ((span + VerticalScroll.Value) > this.VerticalScroll.Maximum)
                    {
                        VerticalScroll.Value = this.VerticalScroll.Maximum;
                    }
                    else
                    {
                        this.VerticalScroll.Value += span;
                    }
                }
                pointOrgMoveImg = pointCureMoveImg;
            }
        }

        private void PictureView_MouseLeave(object sender, EventArgs e)
        {
            // The (-1,-1) report tells listeners the cursor is off the image; no report is made
            // during a drag.
            if (!IsDragging && (MouseImagePosition != null))
            {
                MouseImagePosition(this, new SelectionEventArgs(new Point(-1, -1)));
            }
        }

        public void SaveImageWithOverlay(string fileName)
        {
            if(orgImage == null)
            {
                return;
            }
            Bitmap bitmap = null;
            try
            {
                // Figure points are drawn unscaled on a bitmap of the original size, so they are
                // treated as image pixel coordinates.
                bitmap = new Bitmap(this.orgImage.Width,this.orgImage.Height);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.DrawImage(orgImage, new Point(0, 0));
                    // mOverlay is created in InitializeComponentEx, so Init must have run.
                    foreach(Figure fig in this.mOverlay.mFigures)
                    {
                        // A line needs two points; a figure with fewer is left out.
                        if (fig.CollectionPoint.Count > 1) g.DrawLines(new Pen(Color.Red),fig.CollectionPoint.ToArray());
                    }
                }
                // The output is always BMP, whatever the file extension. A failure reaches the
                // caller.
                bitmap.Save(fileName,System.Drawing.Imaging.ImageFormat.Bmp);
            }
            catch
            {
                throw;
            }
            finally
            {
                // The temporary bitmap is released whether saving succeeds or fails.
                if(bitmap != null)
                {
                    bitmap.Dispose();
                }
            }
        }

        private void PictureView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (orgImage == null)
            {
                return;
            }
            try
            {
                // The image point under the cursor is taken before zooming so it can be brought
                // back under the cursor afterwards.
                Point ptImg = ToImageLocation(e.Location);
                float z = zoom * zoomFactor;
                if (!ValidateZoom(z))
                {
                    return;
                }
                ZoomIn();

                Point ptScreen = ToScreenLocation(ptImg);

                // dx is how far that point drifted. Example: going from zoom 1 to 1.5 with canvas
                // X 0 moves image x 100 from screen 100 to 150, so dx = 50, and scrolling right by
                // 50 puts it back under the cursor.
                int dx = ptScreen.X - e.Location.X;
                int dy = ptScreen.Y - e.Location.Y;

                int valX = this.HorizontalScroll.Value;
                int valY = this.VerticalScroll.Value;

                // The AutoScrollPosition setter takes positive offsets, which match the scroll bar
                // values.
                this.AutoScrollPosition = new Point(this.HorizontalScroll.Value + dx, this.VerticalScroll.Value + dy);
            }
            catch
            {
                // Any exception ends in a repaint instead of propagating.
                this.Invalidate();
            }
        }

        private void PictureView_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void PictureView_SizeChanged(object sender, EventArgs e)
        {
            updateMicrometPerPixel();

        }

        public void AddMarkPoint(int PointX)
        {
            double realityTimePos = PointX * mMicrometPerPixelOrigin / 10000;
        }

        public void ClearMarkPoint()
        {
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (orgImage == null)
            {
                return;
            }
            try
            {
                Point ptImg = ToImageLocation(e.Location);
                // Turning the wheel forward zooms in; any other delta zooms out.
                if (e.Delta > 0)
                {
                    float z = zoom * zoomFactor;
                    if (!ValidateZoom(z))
                    {
                        return;
                    }
                    ZoomIn();
                }
                else
                {
                    // This guard tests the product with the factor; ZoomOut then applies its own
                    // limit to the quotient and leaves zoom unchanged if that limit fails.
                    if (zoom * zoomFactor < MIN_ZOOM_VALUE)
                    {
                        return;
                    }
                    ZoomOut();
                }

                // Same anchoring as the double click, so the image point under the cursor stays in
                // place.
                Point ptScreen = ToScreenLocation(ptImg);

                int dx = ptScreen.X - e.Location.X;
                int dy = ptScreen.Y - e.Location.Y;

                int valX = this.HorizontalScroll.Value;
                int valY = this.VerticalScroll.Value;

                this.AutoScrollPosition = new Point(this.HorizontalScroll.Value + dx, this.VerticalScroll.Value + dy);
            }
            catch
            {
                this.Invalidate();
            }
        }

        public void ZoomInFromCenter()
        {
            // The anchor is the client centre instead of the cursor; the rest matches the wheel
            // handler.
            Point ptCenter = new Point(this.ClientRectangle.X + this.ClientRectangle.Width / 2, this.ClientRectangle.Y + this.ClientRectangle.Height / 2);

            Point ptImg = ToImageLocation(ptCenter);
            float z = zoom * zoomFactor;
            if (!ValidateZoom(z))
            {
                return;
            }
            ZoomIn();

            Point ptScreen = ToScreenLocation(ptImg);

            int dx = ptScreen.X - ptCenter.X;
            int dy = ptScreen.Y - ptCenter.Y;

            this.AutoScrollPosition = new Point(this.HorizontalScroll.Value + dx, this.VerticalScroll.Value + dy);
        }

        public void ZoomOutFromCenter()
        {
            Point ptCenter = new Point(this.ClientRectangle.X + this.ClientRectangle.Width / 2, this.ClientRectangle.Y + this.ClientRectangle.Height / 2);

            Point ptImg = ToImageLocation(ptCenter);

            if (zoom * zoomFactor < MIN_ZOOM_VALUE)
            {
                return;
            }
            ZoomOut();

            Point ptScreen = ToScreenLocation(ptImg);

            int dx = ptScreen.X - ptCenter.X;
            int dy = ptScreen.Y - ptCenter.Y;

            this.AutoScrollPosition = new Point(this.HorizontalScroll.Value + dx, this.VerticalScroll.Value + dy);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PictureView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PictureView";
            this.Size = new System.Drawing.Size(178, 150);
            this.SizeChanged += new System.EventHandler(this.PictureView_SizeChanged);
            this.ResumeLayout(false);

        }

        private void InitializeComponentEx()
        {
            // This container is what Dispose releases.
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();


            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureView_MouseUp);
            this.MouseLeave += new System.EventHandler(this.PictureView_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureView_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureView_MouseDown);
            this.ResumeLayout(false);

            // The overlays are created here, so mOverlay, mStringOverlay and mRegionOverlay exist
            // only after Init.
            mOverlay = new FigureOverlay(this);
            mStringOverlay = new StringOverlays(this);
            mRegionOverlay = new RegionOverlay(this);
        }
        #endregion

        private void Init()
        {
            InitializeComponent();
            InitializeComponentEx();
            // Double buffering avoids flicker, and ResizeRedraw repaints on every resize so the
            // centred canvas follows the client size.
            this.SetStyle(
                  ControlStyles.ResizeRedraw |
                  ControlStyles.AllPaintingInWmPaint |
                  ControlStyles.DoubleBuffer, true);
            // AutoScroll makes the AutoScrollMinSize taken from the scaled image produce scroll
            // bars.
            this.AutoScroll = true;
            this.Scroll += new ScrollEventHandler(PictureView_Scroll);

            UpdateSize();
        }

        public void LoadImage(string fName)
        {
            try
            {
                // Image.FromFile keeps the file locked while the bitmap lives.
                Bitmap img = (Bitmap)Bitmap.FromFile(fName);
                this.Image = img;
                // The file name is recorded only after the image has loaded, which Reload relies
                // on.
                this.fileName = fName;

            }
            catch (Exception)
            {
                // Any failure becomes a generic exception with this message; the original
                // exception is not attached.
                throw (new Exception("Failed loading image"));
            }
        }

        /// <summary>
        /// 滚动控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureView_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Only vertical scrolling recomputes the display scale.
                updateMicrometPerPixel();
            }
        }

        public void ZoomOriginal()
        {
            zoom = 1.0f;
            UpdateZoom();
        }
        /// <summary>
        /// 外部接口刷新接口
        /// </summary>
        public void RefreshUI()
        {
            UpdateSize();
            this.Invalidate();
        }

        /// <summary>
        /// Reload image from file
        /// </summary>
        public void Reload()
        {
            // Without a recorded file name, nothing happens.
            if (this.fileName == null)
            {
                return;
            }
            if (this.orgImage != null)
            {
                // Both bitmaps are disposed before LoadImage assigns new ones through the Image
                // setter.
                orgImage.Dispose();
            }
            if (this.dspImage != null)
            {
                dspImage.Dispose();
            }
            LoadImage(this.fileName);
            this.RefreshUI();
        }

        /// <summary>
        /// 平移图像至窗口居中位置
        /// </summary>
        public void Center()
        {
            Rectangle r = this.ClientRectangle; // Client rectangle
            Point p = this.AutoScrollPosition;
            int wScr = (int)(width * zoom);
            int hScr = (int)(height * zoom);
            // The setter takes positive offsets, so half the overflow centres the image: a scaled
            // width of 1000 in a 400-wide client gives X = 300. An axis that fits keeps its
            // current position.
            if (r.Width < wScr)
                p.X = (wScr - r.Width) >> 1;
            if (r.Height < hScr)
                p.Y = (hScr - r.Height) >> 1;
            this.AutoScrollPosition = p;
        }

        #region Misc
        /// <summary>
        /// Update the size of the picture 
        /// </summary>
        private void UpdateSize()
        {
            if (dspImage == null)
                return;
            // dspImage is a same-size clone, so these are the image's own pixel dimensions.
            width = dspImage.Width;
            height = dspImage.Height;
            this.AutoScrollMinSize = new Size(
                (int)(width * zoom),
                (int)(height * zoom));
            updateMicrometPerPixel();
        }
        #endregion
    }

    /// <summary>
    /// Carries the paint arguments, the bitmap being drawn and the canvas rectangle to PaintOverlay
    /// handlers.
    /// </summary>
    public class OverlayPaintEventArgs : EventArgs
    {
        public PaintEventArgs e;
        public Bitmap dspImage;

        public int x;
        public int y;
        public int width;
        public int height;

        public OverlayPaintEventArgs(PaintEventArgs e, Bitmap dspImage, int x, int y, int width, int height)
        {
            this.e = e;
            this.dspImage = dspImage;
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class SelectionEventArgs : EventArgs
    {
        private Point location;
        private Size size;

        /// <summary>
        /// Used for position reports; Size stays empty.
        /// </summary>
        public SelectionEventArgs(Point location)
        {
            this.location = location;
        }

        public SelectionEventArgs(Point location, Size size)
        {
            this.location = location;
            this.size = size;
        }

        public Point Location
        {
            get { return location; }
        }

        public Size Size
        {
            get { return size; }
        }
    }
}
