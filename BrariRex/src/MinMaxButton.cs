/*
 * A flat Button that owner-draws a colored background, a one-pixel border and a window-state icon,
 * and switches the background on hover and press. Mouse handlers only change mDisplayColor and
 * retint mSBDisplayColor, which OnPaint fills from. FormState picks the icon: Normal draws one
 * outlined square with a title bar, and Maximize draws two smaller overlapping squares.
 * TextLocation_X and TextLocation_Y set the position of the icon.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BrariRex
{
    /// <summary>
    /// 最大化、最小化ボタンをカスタムコントロールでつくってみる
    /// </summary>
    public class MinMaxButton : Button
    {
        private Color mTempColor;
        /// <summary>
        /// Pen and brush for the icon, made once from the white ForeColor in the constructor.
        /// </summary>
        private System.Drawing.Pen mPenForeColor;
        private System.Drawing.SolidBrush mSBForeColor;
        private System.Drawing.SolidBrush mSBDisplayColor;

        /// <summary>
        /// 表示色
        /// </summary>
        public Color DisplayColor
        {
            get { return mDisplayColor; }
            set
            {
                mDisplayColor = value;
                // OnPaint fills from the brush, so the brush is retinted along with the field.
                mSBDisplayColor.Color = value;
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
            get { return mText; }
            set { mText = value; Invalidate(); }
        }
        private string mText = "_";

        /// <summary>
        /// _だと　ChromeBox_prototype_表示上問題　-> 前回うまくできなかったので今回のボタンサイズで x31　y24にさせる
        /// </summary>
        public MinMaxButton()
        {
            Size = new Size(31, 24);

            ForeColor = Color.White;
            FlatStyle = FlatStyle.Flat;
            Text = "_";
            mText = Text;

            mPenForeColor = new Pen(this.ForeColor);
            mSBForeColor = new SolidBrush(this.ForeColor);
            mSBDisplayColor = new SolidBrush(mDisplayColor);
        }

        // マウスオーバーする時の挙動
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The color saved here is what both mouse-up and leave restore, so a release over the
            // button shows the pre-hover color. Example: Gray is saved and hover is shown, a press
            // shows the click color, and the release shows Gray.
            mTempColor = mDisplayColor;
            mDisplayColor = mHoverColor;
            mSBDisplayColor.Color = mDisplayColor;
        }

        // マウスが外れた時の挙動
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mDisplayColor = mTempColor;
            mSBDisplayColor.Color = mDisplayColor;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            mDisplayColor = mClickColor;
            mSBDisplayColor.Color = mDisplayColor;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            mDisplayColor = mTempColor;
            mSBDisplayColor.Color = mDisplayColor;
        }

        /// <summary>
        /// ステータス
        /// </summary>
        public enum FormStates
        {
            Normal,
            Maximize
        }

        public FormStates FormState
        {
            get { return mFormState; }
            set { mFormState = value; Invalidate(); }
        }
        /// <summary>
        /// Left unassigned, so a new button starts in Normal, the first enum member.
        /// </summary>
        private MinMaxButton.FormStates mFormState;

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The full fill that follows covers whatever the base paint drew, including the
            // underscore text.
            base.OnPaint(pe);
            //オーナードローしないと、縁取りの指定が出来ないので作成しました
            //上から下へグラフィック処理　なので早くやってしまいましょう
            pe.Graphics.FillRectangle(mSBDisplayColor, this.ClientRectangle);

            //単一の色でしか縁取り出来ないので注意
            pe.Graphics.DrawRectangle(new Pen(new SolidBrush(this.FlatAppearance.BorderColor)),
                new Rectangle(this.ClientRectangle.Top, this.ClientRectangle.Y,
                              this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1));

            switch (mFormState)
            {
                case FormStates.Normal:
                    //別窓に切り替える
                    for (int i = 0; i < 2; i++)
                    {
                        // The two passes shift the outline one pixel right, doubling its vertical
                        // edges. With the defaults (10, 4), the squares start at x 11 and x 12, so
                        // the outline spans x 11 to 22.
                        pe.Graphics.DrawRectangle(mPenForeColor, (mTextX + i) + 1, mTextY, 10, 10);
                        // The 12-wide title bar from x 11 covers the same span, starting one pixel
                        // above the square's top edge, at y 3 to 5.
                        pe.Graphics.FillRectangle(mSBForeColor, mTextX + 1, mTextY - 1, 12, 3);
                    }
                    break;
                case FormStates.Maximize:
                    //同じ窓に切り替える ・・・　小文字のタスク を参考に　パスをずらして重ねて表示させます

                    for (int i = 0; i < 2; i++)
                    {
                        //パスをずらす予定
                        pe.Graphics.DrawRectangle(mPenForeColor, (mTextX + 5), mTextY, 8, 8);
                        // With the defaults, the back square sits at (15, 4), and its bar fills y
                        // 3 to 5 across x 15 to 23.
                        pe.Graphics.FillRectangle(mSBForeColor, mTextX + 5, mTextY - 1, 9, 3);

                        //重ねる予定
                        pe.Graphics.DrawRectangle(mPenForeColor, mTextX + 2, (mTextY + 5), 8, 8);
                        // The front square is drawn after the back one so it overlaps it: at (12,
                        // 9) with the defaults, with its bar at y 8 to 10. Both passes of the loop
                        // draw the same shapes.
                        pe.Graphics.FillRectangle(mSBForeColor, mTextX + 2, (mTextY + 4), 9, 3);
                    }
                    break;
            }


        }//OnPaint

    }//Class


}//NameSpace
