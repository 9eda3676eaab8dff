/*
 * Samples colours from a georeferenced image. readPicture loads the bitmap and its six-line world
 * file, which gives the pixel sizes, two rotation terms and the top-left map coordinates.
 * getPixcelColorByXYZ inverts that affine mapping to get a fractional pixel position, then blends
 * the four pixels around it. readPicture must load the world file before any sampling, and
 * releasePicture or the finalizer disposes the bitmap.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;

namespace weltaRix
{
    public class orthoColor
    {
        public Bitmap ortho;

        private double xperpixcel;
        private double rowparam;
        private double colparam;
        private double yperpixcel;
        private double xatlefttop;
        private double yatlefttop;

        private double xmin;
        private double ymin;
        private double xmax;
        private double ymax;

        private int width;
        private int height;

        public orthoColor()
        {
        }

        /// <summary>
        /// Returns false only when the world file is missing or cannot be parsed. The Bitmap
        /// constructor runs before the try, so a bad image path throws instead.
        /// </summary>
        public bool readPicture(string filepath)
        {
            bool isSucessful = true;
            ortho = new Bitmap(filepath);

            string extstr = Path.GetExtension(filepath).ToLower();
            string rfile = Path.GetDirectoryName(filepath) + "\\" + Path.GetFileNameWithoutExtension(filepath);
            // The world file name is the image path with its extension replaced. Any other image
            // extension leaves rfile with no extension at all.
            if (extstr == ".tif" || extstr == ".tiff")
            {
                rfile += ".tfw";
            }
            else if (extstr == ".bmp")
            {
                rfile += ".bpw";
            }
            else if (extstr == ".jpg" || extstr == ".jpeg")
            {
                rfile += ".jgw";
            }

            try
            {
                StreamReader pictfileReader = new StreamReader(rfile, Encoding.GetEncoding("shift_jis"));
                xperpixcel = double.Parse(pictfileReader.ReadLine());
                rowparam = double.Parse(pictfileReader.ReadLine());
                colparam = double.Parse(pictfileReader.ReadLine());
                yperpixcel = double.Parse(pictfileReader.ReadLine());
                xatlefttop = double.Parse(pictfileReader.ReadLine());
                yatlefttop = double.Parse(pictfileReader.ReadLine());

                width = ortho.Width;
                height = ortho.Height;

                // The extent ignores the rotation terms. yperpixcel is added, so a negative value
                // puts ymin below the top: a top of 1000 with -0.5 per pixel and 200 rows gives
                // 900.
                xmin = xatlefttop;
                xmax = xmin + xperpixcel * width;
                ymax = yatlefttop;
                ymin = ymax + yperpixcel * height;

                pictfileReader.Close();
            }
            catch (Exception)
            {
                isSucessful = false;
            }
            return isSucessful;
        }

        public Color getPixcelColorByXYZ(double x, double y)
        {
            // Points outside the extent return opaque black; points exactly on the edge count as
            // inside.
            if ((x < xmin) || (x > xmax) || (y < ymin) || (y > ymax))
            {
                return Color.FromArgb(0, 0, 0);
            }

            double xpixcel = xperpixcel; // width of picture in XY [m/pix]
            double row = rowparam;
            double col = colparam;
            double ypixcel = yperpixcel; // height of picture in XY [m/pix]
            double leftx = xatlefttop;
            double topy = yatlefttop;

            // Solves x = leftx + xpixcel·p + col·l and y = topy + row·p + ypixcel·l for p and l.
            // With no rotation, pixel sizes 0.5 and -0.5 and a top-left of (100, 1000), the point
            // (101.25, 999) gives p = 2.5 and l = 2.
            double pixcelpos = (ypixcel * x - col * y + col * topy - ypixcel * leftx) / (xpixcel * ypixcel - row * col);
            double lineno = (-1.0 * row * x + xpixcel * y + row * leftx - xpixcel * topy) / (xpixcel * ypixcel - row * col);

            // Neighbours are clamped to the last column and row, so a point on the far edge reads
            // that pixel twice instead of indexing past the image.
            int pixcelpos_l = Math.Min((int)Math.Floor(pixcelpos), ortho.Width - 1);
            int pixcelpos_r = (int)Math.Ceiling(pixcelpos);
            if (pixcelpos_r == (ortho.Width))
            {
                pixcelpos_r = pixcelpos_l;
            }
            int lineno_t = Math.Min((int)Math.Floor(lineno), ortho.Height - 1);
            int lineno_b = (int)Math.Ceiling(lineno);
            if (lineno_b == (ortho.Height))
            {
                lineno_b = lineno_t;
            }

            Color c_lt, c_rt, c_lb, c_rb;

            c_lt = ortho.GetPixel(pixcelpos_l, lineno_t);
            c_rt = ortho.GetPixel(pixcelpos_r, lineno_t);
            c_lb = ortho.GetPixel(pixcelpos_l, lineno_b);
            c_rb = ortho.GetPixel(pixcelpos_r, lineno_b);

            // The left or top neighbour is weighted by one minus the fraction, so at p = 2.25 the
            // left pixel counts 0.75. Each stage floors its result, and alpha is dropped.
            double ratioP = 1.0 - (pixcelpos - pixcelpos_l);
            double ratioL = 1.0 - (lineno - lineno_t);

            Color col_t = Color.FromArgb(
                (int)Math.Floor((c_lt.R * ratioP + c_rt.R * (1.0 - ratioP))),
                (int)Math.Floor((c_lt.G * ratioP + c_rt.G * (1.0 - ratioP))),
                (int)Math.Floor((c_lt.B * ratioP + c_rt.B * (1.0 - ratioP)))
                );
            Color col_b = Color.FromArgb(
                (int)Math.Floor((c_lb.R * ratioP + c_rb.R * (1.0 - ratioP))),
                (int)Math.Floor((c_lb.G * ratioP + c_rb.G * (1.0 - ratioP))),
                (int)Math.Floor((c_lb.B * ratioP + c_rb.B * (1.0 - ratioP)))
                );
            Color retColor = Color.FromArgb(
                (int)Math.Floor((col_t.R * ratioL + col_b.R * (1.0 - ratioL))),
                (int)Math.Floor((col_t.G * ratioL + col_b.G * (1.0 - ratioL))),
                (int)Math.Floor((col_t.B * ratioL + col_b.B * (1.0 - ratioL)))
                );


            return retColor;
        }

        /// <summary>
        /// After this call, readPicture must run again before any sampling.
        /// </summary>
        public void releasePicture()
        {
            ortho.Dispose();
            return;
        }

        ~orthoColor()
        {
            if (ortho != null)
            {
                ortho.Dispose();
            }
            return;
        }
    }
}
