/*
 * A flat Button that owner-draws a filled background, a one-pixel border and its text at a set
 * offset, and swaps the background color on mouse enter, press, release and leave. The mouse
 * handlers only change mDisplayColor and retint the shared mBGSolidBrush. OnPaint fills from that
 * brush, so the brush is the only link between color state and painting. mTempColor holds the
 * color saved on enter, and both leave and mouse-up restore it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BrariRex
{
    public class MioButton : Button
    {
        /// <summary>
        /// Saved on enter and restored by both mouse-up and leave, so after a press and release the
        /// background shows the pre-hover color rather than the hover color.
        /// </summary>
        private Color mTempColor;
        private System.Drawing.SolidBrush mBGSolidBrush;
        /// <summary>
        /// Text brush, built once from ForeColor in the constructor; OnPaint draws the string with
        /// it.
        /// </summary>
        private System.Drawing.SolidBrush mFGSolidBrush;

        /// <summary>
        /// 表示色
        /// </summary>
        public Color DisplayColor
        {
            get { return mDisplayColor; }
            set
            {
                // The brush is retinted as well, because OnPaint fills from the brush and not from
                // this field.
                mDisplayColor = value;
                mBGSolidBrush.Color = value;
                Invalidate();
            }
        }
        private Color mDisplayColor = Color.Gray;

        /// <summary>
        /// マウスホバー時の色
        /// </summary>
        public Color MouseHoverColor
        {
            get { return mHoverColor; }
            set { mHoverColor = value; Invalidate(); }
        }
        private Color mHoverColor = Color.FromArgb(0, 0, 140);

        /// <summary>
        /// マウスクリック時の色
        /// </summary>
        public Color MouseClickColor
        {
            get { return mClickColor; }
            set { mClickColor = value; Invalidate(); }
        }
        private Color mClickColor = Color.FromArgb(160, 180, 200);

        /// <summary>
        /// 文字位置x
        /// </summary>
        public int TextLocation_X
        {
            get { return mTextX; }
            set { mTextX = value; Invalidate(); }
        }
        private int mTextX = 10;

        /// <summary>
        /// 文字位置y
        /// </summary>
        public int TextLocation_Y
        {
            get { return mTextY; }
            set { mTextY = value; Invalidate(); }
        }
        private int mTextY = 4;

        /// <summary>
        /// ボタンテキスト
        /// </summary>
        public string DisplayText
        {
            // OnPaint copies Text into mText before drawing, so a value set here is replaced on
            // the next paint and the drawn string is always Text.
            get { return mText; }
            set { mText = value; Invalidate(); }
        }
        private string mText = "_";

        /// <summary>
        /// _だと　ChromeBox_prototype_表示上問題　-> 前回うまくできなかったので今回のボタンサイズで x31　y24にさせる
        /// </summary>
        public MioButton()
        {
            Size = new Size(31, 24);

            ForeColor = Color.White;
            FlatStyle = FlatStyle.Flat;
            Font = new Font("ＭＳ Ｐゴシック", 20.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Text = "_";
            // Keeps mText in step with Text; OnPaint copies it again on every paint.
            mText = Text;

            // Brushes are created after the colors above are set, so the background brush starts
            // gray and the text brush white.
            mBGSolidBrush = new SolidBrush(mDisplayColor);
            mFGSolidBrush = new SolidBrush(this.ForeColor);
        }

        // マウスオーバーする時の挙動
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Example: Gray is saved and hover is shown, a press shows the click color, and the
            // release shows Gray again.
            mTempColor = mDisplayColor;
            mDisplayColor = mHoverColor;
            mBGSolidBrush.Color = mDisplayColor;
        }

        // マウスが外れた時の挙動
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mDisplayColor = mTempColor;
            mBGSolidBrush.Color = mDisplayColor;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            mDisplayColor = mClickColor;
            mBGSolidBrush.Color = mDisplayColor;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            mDisplayColor = mTempColor;
            mBGSolidBrush.Color = mDisplayColor;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base paint runs first and the full fill that follows covers it, so what shows
            // comes from this method alone.
            base.OnPaint(pe);
            //オーナードローしないと、縁取りの指定が出来ないので作成しました
            //上から下へグラフィック処理　なので早くやってしまいましょう
            pe.Graphics.FillRectangle(mBGSolidBrush, this.ClientRectangle);

            //単一の色でしか縁取り出来ないので注意
            pe.Graphics.DrawRectangle(new Pen(new SolidBrush(this.FlatAppearance.BorderColor)),
                new Rectangle(this.ClientRectangle.Top, this.ClientRectangle.Y,
                              this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1));

            //文字列を記載する
            mText = this.Text;

            //文字列の描画
            if (mText != null && mText != string.Empty && mText.Length > 0)
            {
                //２行目に入ったたまにこんな事が起こる
                if (mTextX == 100 && mTextY == 25)
                {
                    // Reached only when both offsets are exactly 100 and 25. The fields are
                    // overwritten, so this runs once. For the default 31 by 24 size it gives X =
                    // 31/3 + 10 = 20 and Y = 24/2 - 1 = 11.
                    mTextX = (this.Width / 3) + 10;
                    mTextY = (this.Height / 2) - 1;
                }

                //文字列のPOINT値 テキストのlocationののx,y
                Point ptText = new Point(mTextX, mTextY);

                //forColorを使用しています
                pe.Graphics.DrawString(mText, this.Font, mFGSolidBrush, ptText);
            }

        }//OnPaint

    }//Class


}//NameSpace
