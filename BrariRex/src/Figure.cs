/*
 * Describes a polyline figure for drawing: a list of points with a pen, a fill flag and a fill
 * alpha. The nested Shape types generate those points from simple geometry. Points from
 * Shape.ToCollectionPoint are passed to the constructor or SetFigure, and the Angle setter then
 * rotates the stored points in place about Position. Rotation changes CollectionPoint itself
 * instead of keeping an original, so the list always holds the current, already-rotated shape.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace BrariRex
{
    public class Figure
    {
        public Point Axis
        { get { return mAxis; } set { mAxis = value; } } Point mAxis;

        public Point Position
        { get { return mCenterRotate; } set { mCenterRotate = value; } } Point mCenterRotate;

        public int Angle
        {
            get { return mAngle; }
            set
            {
                // Values outside 0 to 359 are ignored without change. Each accepted set rotates
                // the points already stored, so setting 90 and then 90 again turns the shape 180
                // degrees, and setting 0 leaves it as is.
                if (value >= 0 && value <= 359)
                {
                    mAngle = value;

                    Point[] p = mCollectionPoint.ToArray();

                    Matrix matrix = new Matrix();
                    // With Y growing downward, a positive angle turns the points clockwise on
                    // screen. The points are copied to an array because TransformPoints works on
                    // arrays, and the list is rebuilt from the result.
                    matrix.RotateAt(value, mCenterRotate);
                    matrix.TransformPoints(p);
                    mCollectionPoint = p.ToList();

                    matrix.Dispose();
                }
            }
        } int mAngle;

        public Pen Pen
        { get { return mPen; } set { mPen = value; } } Pen mPen;

        /// <summary>
        /// Alpha from 0 to 255 for the fill color when Fill is set; Color.FromArgb throws outside
        /// that range.
        /// </summary>
        public int Transpan;

        public bool Fill;

        public Figure(List<Point> listPoint)
        {
            defaultValue();
            this.CollectionPoint = listPoint;
        }
        /// <summary>
        /// Skips defaultValue, so Pen and CollectionPoint stay null until they are assigned.
        /// </summary>
        public Figure() { }

        private void defaultValue()
        {
            mAxis = new Point(0, 0);
            mCenterRotate = new Point(0, 0);
            mAngle = 0;
            mPen = Pens.Black;
            this.CollectionPoint = new List<Point>();
        }

        public List<Point> CollectionPoint
        { get { return mCollectionPoint; } set { mCollectionPoint = value; } } List<Point> mCollectionPoint;

        public void SetFigure(List<Point> listPoint)
        {
            // Resets axis, center, angle and pen before taking the new points, so a reused Figure
            // loses its earlier settings. The list is kept by reference, not copied.
            defaultValue();
            this.CollectionPoint = listPoint;
        }

        public abstract class Shape
        {//多角形の座標を出力(簡者のため)
            public abstract List<Point> ToCollectionPoint();
        }

        public class Line : Shape
        {//直線
            private Point OST;
            private Point OED;

            public Line(Point St, Point Ed)
            {
                OST = St;
                OED = Ed;
            }

            public override List<Point> ToCollectionPoint()
            {
                return new List<Point>
                {
                    OST, OED
                };
            }
        }

        public class CalteviaRectangle : Shape
        {//長方形
            public int mX;
            public int mY;
            public int mWidth;
            public int mHeight;
            public CalteviaRectangle(int x, int y, int width, int height)
            {
                this.mX = x;
                this.mY = y;
                this.mWidth = width;
                this.mHeight = height;
            }

            public override List<Point> ToCollectionPoint()
            {
                // Five points, with the first repeated at the end so a line through them closes.
                // Example: x 0, y 0, width 10 and height 5 give (0,0), (10,0), (10,5), (0,5),
                // (0,0).
                return new List<Point>
                {
                    new Point(mX, mY),
                    new Point(mX + mWidth, mY),
                    new Point(mX + mWidth, mY + mHeight),
                    new Point(mX, mY + mHeight),
                    new Point(mX, mY)
                };
            }
        }
        public class CalteviaCricle : Shape
        {//円
            private Point center;
            private int Radius;

            public CalteviaCricle(Point Center, int Radius)
            {
                this.center = Center;
                this.Radius = Radius;
            }

            public override List<Point> ToCollectionPoint()
            {
                List<Point> collectionPoints = new List<Point>();
                Point cricle = new Point(0, 0);
                int r = Radius;
                double rad = Math.PI / 180;
                // One point per whole degree, 360 in all, each rounded to the nearest pixel.
                // Example: center (0,0) and radius 10 give (10,0) at degree 0 and (0,10) at degree
                // 90, which is below the center on screen.
                for (int j = 0; j < 360; j++)
                {
                    double theta = j * rad;
                    cricle.Y = this.center.Y + (int)Math.Round(r * Math.Sin(theta));
                    cricle.X = this.center.X + (int)Math.Round(r * Math.Cos(theta));
                    // Point is a value type, so Add stores a copy, and reusing the same variable
                    // on each pass leaves earlier entries unchanged.
                    collectionPoints.Add(cricle);
                }
                return collectionPoints;
            }
        }

        public class CalteviaCross : Shape
        {//十字を描画
            private Point center;
            private int width;

            public CalteviaCross(Point Center, int width)
            {
                this.center = Center;
                this.width = width;
            }

            public override List<Point> ToCollectionPoint()
            {
                // The order top, bottom, center, left, right, center lets one connected polyline
                // trace both arms. Example: center (50,50) and width 5 give (50,45), (50,55),
                // (50,50), (45,50), (55,50), (50,50).
                return new List<Point>
                {
                    new Point(center.X, center.Y - width),
                    new Point(center.X, center.Y + width),
                    center,
                    new Point(center.X - width, center.Y),
                    new Point(center.X + width, center.Y),center
                };
            }
        }

        public class CalteviaLine : Shape
        {//線分
            private Point St;
            private Point Ed;
            public CalteviaLine(Point stPoint, Point edPoint)
            {
                this.St = stPoint; this.Ed = edPoint;
            }

            public override List<Point> ToCollectionPoint()
            {
                return new List<Point>()
                {
                    St,Ed
                };
            }
        }

        public class CalteviaLines : Shape
        {//折れ線の描画
            private List<Point> ListPoint;
            public CalteviaLines(List<Point> Input)
            {
                // Copies the input, so later changes to the caller's list do not alter this shape.
                this.ListPoint = new List<Point>(Input);
            }

            public override List<Point> ToCollectionPoint()
            {
                // Returns a new list on each call, so callers can change the result without
                // touching ListPoint.
                List<Point> LastCollection = new List<Point>();
                foreach (Point p in ListPoint)
                {
                    LastCollection.Add(p);
                }
                return LastCollection;
            }
        }
    }
}
