/*
 * Paints a horizontal progress bar in OnPaint from Value and MaxValue: a background strip, a fill
 * whose width is in proportion to Value, and an optional square thumb at the fill's right end.
 * Value and MaxValue repaint on change. The other look properties are plain, and they are read at
 * the next paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CustControls
{
    /// <summary>
    /// Progress bar: Value from 0 to MaxValue drawn as a filled bar, ForeImage or ForeColor, over
    /// ProgressBackImage; ShowProgressBtn draws a thumb at the value.
    /// </summary>
    public class ImageProcessBar : Control
    {
        private int value;
        private int maxValue = 100;

        public ImageProcessBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        public int Value
        {
            get { return value; }
            set
            {
                // Value is clamped against the maximum in force now, so set MaxValue before Value.
                // With MaxValue 100, assigning 150 stores 100 and assigning -5 stores 0.
                this.value = value < 0 ? 0 : value > maxValue ? maxValue : value;
                Invalidate();
            }
        }

        public int MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                Invalidate();
            }
        }

        public Image ForeImage { get; set; }
        public Image ProgressBackImage { get; set; }
        public int ProgressWidth { get; set; }
        public int ProgressHeight { get; set; }
        public int ElementOffset_h { get; set; }
        public bool ShowProgressBtn { get; set; }
        public bool AlwayShowProgressBtn { get; set; }
        public Image[] ValueBtnImages { get; set; }
        public Color ValueBtnColor { get; set; }
        public bool CanChangeProgressByMouse { get; set; }
        public bool AlwayChangeValue { get; set; }
        public bool IsMouseDown { get; set; }
        public bool IsMouseEnter { get; set; }
        public bool IsMouseEnterForBtn { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int width = ProgressWidth > 0 ? ProgressWidth : Width;
            int height = ProgressHeight > 0 ? ProgressHeight : Height;
            // A ProgressWidth or ProgressHeight of zero or less falls back to the control's size.
            // The strip is inset by ElementOffset_h on the left and right and centred vertically.
            // For example, a 200 by 20 control with ProgressHeight 8 and ElementOffset_h 5 gives a
            // strip at (5, 6) that is 190 by 8.
            Rectangle back = new Rectangle(ElementOffset_h, (Height - height) / 2, width - 2 * ElementOffset_h, height);
            if (ProgressBackImage != null)
            {
                e.Graphics.DrawImage(ProgressBackImage, back);
            }
            else
            {
                // Taking one pixel off each side keeps the outline inside the strip.
                e.Graphics.DrawRectangle(SystemPens.ControlDark, back.X, back.Y, back.Width - 1, back.Height - 1);
            }
            // The fill is an integer share of the strip: Value 50 of 100 on a 190 wide strip fills
            // 95 pixels. A MaxValue of zero or less gives no fill instead of dividing by zero.
            Rectangle fill = new Rectangle(back.X, back.Y, maxValue > 0 ? back.Width * value / maxValue : 0, back.Height);
            if (fill.Width > 0)
            {
                if (ForeImage != null)
                {
                    e.Graphics.DrawImage(ForeImage, fill);
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(ForeColor))
                    {
                        e.Graphics.FillRectangle(brush, fill);
                    }
                }
            }
            if (ShowProgressBtn)
            {
                // The thumb is a height-sized square centred on the fill's right edge, so at Value
                // 0 half of it hangs left of the strip. Only the first of ValueBtnImages is ever
                // drawn.
                Rectangle thumb = new Rectangle(fill.Right - height / 2, back.Y, height, height);
                if (ValueBtnImages != null && ValueBtnImages.Length > 0)
                {
                    e.Graphics.DrawImage(ValueBtnImages[0], thumb);
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(ValueBtnColor))
                    {
                        e.Graphics.FillEllipse(brush, thumb);
                    }
                }
            }
        }
    }
}
