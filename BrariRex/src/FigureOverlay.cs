/*
 * An overlay that draws the Figure objects in mFigures over a PictureView. Each figure's points
 * are scaled by the view's zoom and shifted by the offset the paint event supplies. Each figure is
 * drawn as connected lines with its pen, and is also filled when its Fill flag is set. Figures are
 * added through the public list and removed by reference with removeOverlay.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BrariRex
{
    public class FigureOverlay : Overlay
    {
        public List<Figure> mFigures;

        public FigureOverlay(PictureView pv)
            : base(pv)
        {
            mFigures = new List<Figure>();
        }

        public override bool Activate
        {
            get
            {
                return base.Activate;
            }
            set
            {
                // The base flag is set first; the resource hooks called after it do nothing here.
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

        private void EnableResources()
        {
        }

        private void DisableResources()
        {
        }

        protected override void Overlay_PaintOverlay(object sender, OverlayPaintEventArgs e)
        {
            // Paints only while the activate flag is set.
            if (activate)
                DrawGraph(e.e.Graphics, e.x, e.y, e.width, e.height);
        }

        private void DrawGraph(Graphics g, int x, int y, int w, int h)
        {
            // Any exception while drawing is caught and dropped. This ends drawing for the current
            // paint with no error raised, and later figures are left undrawn.
            try
            {
                if (mFigures != null && mFigures.Count > 0)
                {
                    Point[] pnt;
                    foreach (Figure t in mFigures)
                    {
                        pnt = new Point[t.CollectionPoint.Count];

                        for (int i = 0; i < t.CollectionPoint.Count; i++)
                        {
                            // Example: zoom 2.0, point (10, 20) and offset (5, 7) give (25, 47).
                            pnt[i] = new Point(ToImageLocation(t.CollectionPoint[i].X) + x,
                                               ToImageLocation(t.CollectionPoint[i].Y) + y);
                        }
                        //点を線で繋ぐ
                        g.DrawLines(t.Pen, pnt);

                        //フィルしたかったらfillをTrueにする。
                        if (t.Fill)
                        {
                            GraphicsPath gp = new GraphicsPath();
                            gp.AddLines(pnt);
                            // The fill uses the pen color with its alpha replaced by Transpan, and
                            // the path built from the same points is filled.
                            Color temp = Color.FromArgb(t.Transpan, t.Pen.Color);
                            g.FillPath(new SolidBrush(temp), gp);
                            gp.Dispose();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        //クロスカーソルの座標を画面の座標に変換 zoomと座標で決める。
        private int ToImageLocation(int Pos)
        {
            // The cast truncates toward zero: zoom 1.5 maps 3 to 4 and -3 to -4.
            return (int)(Pos * this.mPictureView.Zoom);
        }

        /// <summary>
        /// OverlayをListから削除するメソッド
        /// </summary>
        /// <param name="ObjFigure">削除するFigure</param>
        public void removeOverlay(Figure ObjFigure)
        {
            int indexnum = 0;
            bool flag = false;

            if (mFigures != null && mFigures.Count > 0)
            {
                //削除したい画像のIndexを作る
                for (int i = 0; i < mFigures.Count; i++)
                {
                    // The loop keeps going after a match, so with duplicates the last matching
                    // index wins and only that one entry is removed. Figure does not override
                    // Equals here, so matching is by reference.
                    if (mFigures[i].Equals(ObjFigure))
                    {
                        indexnum = i;
                        flag = true;
                    }
                }

                // Nothing happens when no entry matches.
                if (flag)//削除作業に入る
                {
                    mFigures.RemoveAt(indexnum);
                }
            }
        }
    }
}
