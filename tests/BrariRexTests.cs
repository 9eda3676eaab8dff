using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrariRex;
using Xunit;

namespace Tests
{
    public class BrariRexTests
    {
        class WheelView : PictureView
        {
            public void Wheel(int delta) => OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 400, 300, delta));
        }

        /// <summary>
        /// The wheel zooms by zoomFactor, and the zoomed image stays centred in the view: a 300x200
        /// image at zoom 1.5 in 800x600 is drawn 450x300 from (175,150), so image (10,20) is at
        /// screen (190,180) and back.
        /// </summary>
        [Fact]
        public void WheelZoomsAndPositionsMapBothWays()
        {
            using (var pv = new WheelView { Size = new Size(800, 600) })
            using (var bmp = new Bitmap(300, 200))
            {
                pv.Image = bmp;
                pv.Wheel(120);
                Assert.Equal(1.5f, pv.Zoom);
                Assert.Equal(new Rectangle(175, 150, 450, 300), pv.getDspImageCanvas());
                Assert.Equal(new Point(190, 180), pv.ToScreenLocation(new Point(10, 20)));
                Assert.Equal(new Point(10, 20), pv.ToImageLocation(new Point(190, 180)));
                pv.Wheel(-120);
                Assert.Equal(1.0f, pv.Zoom);
            }
        }

        /// <summary>
        /// The picture is saved with its figures drawn in red, a one-point figure left out; a path that can't be
        /// written reaches the caller.
        /// </summary>
        [Fact]
        public void SaveImageWithOverlayDrawsTheFiguresAndReportsFailure() => MainFormTests.InTempFolder(dir =>
        {
            using (var pv = new PictureView())
            using (var bmp = new Bitmap(20, 10))
            {
                pv.Image = bmp;
                pv.mOverlay.mFigures.Add(new Figure(new List<Point> { new Point(2, 5), new Point(17, 5) }));
                pv.mOverlay.mFigures.Add(new Figure(new List<Point> { new Point(9, 1) }));
                string file = System.IO.Path.Combine(dir, "a.bmp");
                pv.SaveImageWithOverlay(file);
                using (var saved = new Bitmap(file))
                    Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(10, 5).ToArgb());
                Assert.ThrowsAny<Exception>(() => pv.SaveImageWithOverlay(System.IO.Path.Combine(dir, "no", "b.bmp")));
            }
        });
    }
}
