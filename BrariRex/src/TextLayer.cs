/*
 * Holds one text label for StringOverlays: the string, its start point and font size in image
 * pixels, its color and a font. StringOverlays scales the point and size by zoom at paint time and
 * takes only the font's family, so the font's own size has no effect there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrariRex
{
    public class TextLayer
    {
        /// <summary>
        /// ID
        /// </summary>
        private int Id;

        public int ID { get { return this.Id; } set { Id = value; } }
        /// <summary>
        /// String to display in image
        /// </summary>
        private string mString;
        public string StringDsp { get { return this.mString; } set { mString = value; } }
        /// <summary>
        /// 顯示字串位置 Point
        /// </summary>
        private Point mStart = new Point(0, 0);
        public Point StartPoint { get { return this.mStart; } set { mStart = value; } }
        /// <summary>
        /// 顯示字串大小
        /// </summary>
        private float mFontSize = 8;
        public float FontSize { get { return this.mFontSize; } set { mFontSize = value; } }
        /// <summary>
        /// 顯示字串顏色
        /// </summary>
        private Color mColor = Color.Blue;
        public Color Color { get { return this.mColor; } set { mColor = value; } }
        /// <summary>
        /// 顯示字串字型
        /// </summary>
        public Font mFont = Control.DefaultFont;
        /// <summary>
        /// ID starts at 0 for every layer and changes only through the ID property.
        /// </summary>
        public TextLayer(string text, Point pos, float size, Font font, Color color)
        {            
            mString = text;
            mStart = pos;
            mFontSize = size;
            mFont = font;
            mColor = color;
            this.ID = 0;
        }


    }
}
