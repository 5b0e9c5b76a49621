/*
 * Draws a skinned seek bar: end caps around a tiled track, a played segment left of a draggable
 * thumb, and a thumb image chosen by hover and press state, with a strip of two small image
 * buttons docked along the bottom that can be dragged to mark left and right bounds. The thumb
 * maps linearly onto a second count: releasing the mouse turns the thumb's Left into
 * CurrentSecond, and each timer tick does the reverse, stepping CurrentSecond and moving the thumb
 * to match. Both paths raise ScollLactionChange with the new second. BtnRect is the state shared
 * by painting, the mouse handlers and the timer, and each writer invalidates so the next paint
 * shows it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace dradalor.Controls
{
    public partial class ClipProgressBar : UserControl
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClipProgressBar()
        {
            // Must run first because it creates the panel, the two image buttons and the timer
            // that the lines below position, and it wires SizeChanged, so the Width and Height
            // changes here already run ClipProgressBar_SizeChanged once.
            InitializeComponent();
            #region 设置控件
            // Double buffering plus UserPaint and AllPaintingInWmPaint make every pixel come from
            // ProgressBar_Paint in one buffered pass, and ResizeRedraw repaints the whole control
            // on resize.
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw |
                        System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();
            // Replaces the designer's 484x72 size with 100x17, so the 17x17 thumb fills the height
            // and the track the thumb can travel is 100 - 17 = 83 pixels.
            this.Height = 17;
            this.Width = 100;
            // The bound strip is laid out for the new width: left marker at the origin, right
            // marker 10 pixels in from the right edge.
            this.panelP_LeftRight.Size = new Size(this.Width, 10);
            this.LeftButtomP_IB.Location = new Point(0, 0);
            this.RightButtomP_IB.Location = new Point(this.Width - 10, 0);
            // The thumb starts at the far left, which the release and tick formulas read as second
            // 0.
            this.BtnRect = new Rectangle(new Point(0, 0), new Size(17, 17));
            this.PlanBtnNol = Properties.Resources.pd1;
            this.PlanBtnOn = Properties.Resources.pd2;
            this.PlanBtnDown = Properties.Resources.pd3;
            this.PlanLeft = Properties.Resources.pl;
            this.PlanRight = Properties.Resources.pr;
            // PlanMid tiles the whole track and PlanMidOn is tiled over it from the left cap up to
            // the thumb, so these two resources give the unplayed and played looks.
            this.PlanMid = Properties.Resources.MidRight;
            this.PlanMidOn = Properties.Resources.MidLeft;
            #endregion
        }
        #endregion

        #region 资源
        /// <summary>
        /// Each image setter below stores the bitmap and invalidates, so swapping a skin at run
        /// time repaints without further calls.
        /// </summary>
        private Bitmap _PlanBtnNol = null;
        /// <summary>
        /// 正常时的图片
        /// </summary>
        public Bitmap PlanBtnNol
        {
            get { return _PlanBtnNol; }
            set
            {
                _PlanBtnNol = value;
                this.Invalidate();
            }
        }

        private Bitmap _PlanBtnOn = null;
        /// <summary>
        /// 选中时的图片
        /// </summary>
        public Bitmap PlanBtnOn
        {
            get { return _PlanBtnOn; }
            set
            {
                _PlanBtnOn = value;
                this.Invalidate();
            }
        }

        private Bitmap _PlanBtnDown = null;
        /// <summary>
        /// 按下时的图片
        /// </summary>
        public Bitmap PlanBtnDown
        {
            get { return _PlanBtnDown; }
            set
            {
                _PlanBtnDown = value;
                this.Invalidate();
            }
        }
        private Bitmap _PlanLeft = null;
        /// <summary>
        /// 左边的图片
        /// </summary>
        public Bitmap PlanLeft
        {
            get { return _PlanLeft; }
            set
            {
                _PlanLeft = value;
                this.Invalidate();
            }
        }
        private Bitmap _PlanMid = null;
        /// <summary>
        /// 中间的图片
        /// </summary>
        public Bitmap PlanMid
        {
            get { return _PlanMid; }
            set
            {
                _PlanMid = value;
                this.Invalidate();
            }
        }
        private Bitmap _PlanMidOn = null;
        /// <summary>
        /// 中间的图片
        /// </summary>
        public Bitmap PlanMidOn
        {
            get { return _PlanMidOn; }
            set
            {
                _PlanMidOn = value;
                this.Invalidate();
            }
        }

        private Bitmap _PlanRight = null;
        /// <summary>
        /// 右边的
        /// </summary>
        public Bitmap PlanRight
        {
            get { return _PlanRight; }
            set
            {
                _PlanRight = value;
                this.Invalidate();
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// Shared by painting, the mouse handlers and the timer; the setter does not invalidate, so
        /// a caller that moves the thumb must invalidate itself to see it.
        /// </summary>
        private Rectangle btnRect;
        /// <summary>
        /// 按钮区域
        /// </summary>
        public Rectangle BtnRect
        {
            get { return btnRect; }
            set { btnRect = value; }
        }

        /// <summary>
        /// Set only by a press that lands inside the thumb and cleared on release; while it is
        /// true, mouse moves drag the thumb.
        /// </summary>
        private bool BtnMouseDown;
        /// <summary>
        /// Cursor position at that press, paired with DownBtnLeft so drags and releases move the
        /// thumb by the cursor's horizontal offset since the press.
        /// </summary>
        private Point DownPoint;
        private Int32 DownBtnLeft;
        /// <summary>
        /// Chooses the thumb image in ProgressBar_Paint; any value other than 0, 1 or 2 draws no
        /// thumb.
        /// </summary>
        private Int32 BtnState;
        private Int32 videoSecond;

        //是否鼠标移动
        private bool isMove;
        /// <summary>
        /// 控制滑动
        /// </summary>
        public bool IsMove
        {
            // False while the thumb is pressed, true from release until ScollLactionChange
            // returns, and stays true only when no handler is attached; handlers therefore see
            // true during their call.
            get { return isMove; }
            set { isMove = value; }
        }
        /// <summary>
        /// VideoSecond滑块速度
        /// </summary>
        public Int32 VideoSecond
        {
            get { return videoSecond; }
            set { videoSecond = value; }
        }

        //按钮的移动

        private bool _IsMouseDown = false;
        /// <summary>
        /// Press point of the left marker in that marker's own coordinates; the right marker has
        /// its own flag and point so the two drags never share state.
        /// </summary>
        private Point _oPointClicked = new Point();
        private bool _IsMouseDownRight = false;
        private Point _oPointClickedRight = new Point();




        //滑块当前秒数
        private Int32 currentSecond;
        /// <summary>
        /// 当前滑块位置
        /// </summary>
        public Int32 CurrentSecond
        {
            // Written by a release and by each tick; because the tick computes an absolute target
            // from this value, setting it from outside makes the next tick jump the thumb to the
            // matching place.
            get { return currentSecond; }
            set { currentSecond = value; }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Receives the second just computed, after a thumb release or after a timer tick.
        /// </summary>
        public delegate void _ScollLactionChange(Int32 currentValue);
        /// <summary>
        /// 滑块改变
        /// </summary>
        public event _ScollLactionChange ScollLactionChange;
        #endregion

        #region PlayProgressBar

        /// <summary>
        /// 画图形函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressBar_Paint(object sender, PaintEventArgs e)
        {
            //绘制图片
            if (this._PlanLeft == null || this._PlanRight == null || this._PlanMid == null || this._PlanMidOn == null)
            {
                // Without all four track images nothing is drawn at all, not even the thumb.
                return;
            }
            // Caps and track sit 3 pixels down, leaving room above and below for the taller thumb.
            e.Graphics.DrawImage(this._PlanLeft, 0, 3);   //绘制左面的图片
            e.Graphics.DrawImage(this._PlanRight, this.Width - this._PlanRight.Width, 3);   //绘制右面的图片
            // A TextureBrush tiles from its Graphics origin, so filling a temporary bitmap from
            // (0,0) starts the pattern at the gap's left edge instead of at the control's origin;
            // the gap is the width between the two caps.
            TextureBrush tbBlock = new TextureBrush(this.PlanMid);
            Rectangle recBlock = new Rectangle(this._PlanLeft.Width, 3, this.Width - this._PlanRight.Width - this._PlanLeft.Width, this.PlanMid.Height);
            Bitmap tmpBlock = new Bitmap(recBlock.Width, recBlock.Height);
            Graphics gBlock = Graphics.FromImage(tmpBlock);
            gBlock.FillRectangle(tbBlock, new Rectangle(0, 0, tmpBlock.Width, tmpBlock.Height));
            e.Graphics.DrawImage(tmpBlock, recBlock, new Rectangle(0, 0, tmpBlock.Width, tmpBlock.Height), GraphicsUnit.Pixel);
            gBlock.Dispose();
            tmpBlock.Dispose();
            tbBlock.Dispose();


            // Only when the thumb has passed the left cap, which keeps the played bitmap's width
            // positive as the Bitmap constructor requires; its width runs from the cap to the
            // thumb's Left.
            if (this.BtnRect.Left > this._PlanLeft.Width)
            {
                Bitmap tmp = new Bitmap(this.BtnRect.Left - this._PlanLeft.Width, this.PlanMidOn.Height);
                Graphics g = Graphics.FromImage(tmp);
                tbBlock = new TextureBrush(this.PlanMidOn);
                g.FillRectangle(tbBlock, new Rectangle(0, 0, tmp.Width, tmp.Height));
                recBlock = new Rectangle(this._PlanLeft.Width, 3, tmp.Width, tmp.Height);
                e.Graphics.DrawImage(tmp, recBlock, new Rectangle(0, 0, tmp.Width, tmp.Height), GraphicsUnit.Pixel);
                g.Dispose();
                tmp.Dispose();
                tbBlock.Dispose();

            }
            //绘制按钮
            switch (this.BtnState)
            {
                // Each case scales a source area sized from PlanBtnNol into BtnRect, so the thumb
                // always fills its 17x17 rectangle.
                case 0:
                    e.Graphics.DrawImage(this._PlanBtnNol, this.BtnRect, new Rectangle(0, 0, this._PlanBtnNol.Width, this._PlanBtnNol.Height), GraphicsUnit.Pixel);
                    break;
                case 1:
                    e.Graphics.DrawImage(this._PlanBtnOn, this.BtnRect, new Rectangle(0, 0, this._PlanBtnNol.Width, this._PlanBtnNol.Height), GraphicsUnit.Pixel);
                    break;
                case 2:
                    e.Graphics.DrawImage(this._PlanBtnDown, this.BtnRect, new Rectangle(0, 0, this._PlanBtnNol.Width, this._PlanBtnNol.Height), GraphicsUnit.Pixel);
                    break;
            }
        }
        /// <summary>
        ///按钮按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Presses outside the thumb change nothing here, so DownPoint and DownBtnLeft keep the
            // values from the last thumb press.
            if (this.BtnRect.Contains(e.X, e.Y) == true)
            {
                this.DownPoint = new Point(e.X, e.Y);
                this.BtnMouseDown = true;
                this.DownBtnLeft = this.BtnRect.Left;
                this.Invalidate();
                isMove = false;
            }
        }
        /// <summary>
        /// 按钮抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressBar_MouseUp(object sender, MouseEventArgs e)
        {
            // After a drag the thumb is already in place from ProgressBar_MouseMove; the else
            // branch handles a release with no thumb press and moves the thumb by the release's
            // offset from the last stored press point.
            if (this.BtnMouseDown == true)
            {
                this.BtnMouseDown = false;
            }
            else
            {
                Point pnt = new Point(this.DownBtnLeft + (e.X - this.DownPoint.X), this.BtnRect.Top);
                if (pnt.X < 0)
                {
                    pnt.X = 0;
                }
                // Clamps the thumb so its right edge never passes the control's right edge; Left
                // stays in 0 to Width - BtnRect.Width.
                if (pnt.X > this.Width - this.BtnRect.Width)
                {
                    pnt.X = this.Width - this.BtnRect.Width;
                }
                this.BtnRect = new Rectangle(pnt, new Size(this.BtnRect.Width, this.BtnRect.Height));
                this.Invalidate();
            }
            //控制滑动
            isMove = true;
            // Linear mapping with integer division: track 83, VideoSecond 166 and Left 41 give 166
            // * 41 / 83 = 82. The track length Width - BtnRect.Width must be non-zero.
            CurrentSecond = VideoSecond * Math.Abs(this.BtnRect.Left) / (this.Width - this.BtnRect.Width);
            if (ScollLactionChange != null)
            {
                ScollLactionChange(CurrentSecond);
                isMove = false;
            }
        }
        /// <summary>
        ///按钮和鼠标之间不发生移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressBar_MouseMove(object sender, MouseEventArgs e)
        {
            // BtnState picks the thumb image: 0 normal, 1 hover, 2 pressed.
            if (this.BtnRect.Contains(e.X, e.Y) == true)
            {
                // Hover state is set on every move, then overridden to pressed while dragging, so
                // leaving the thumb mid-drag still shows the pressed image.
                this.BtnState = 1;
            }
            else
            {
                this.BtnState = 0;
            }
            if (this.BtnMouseDown == true)
            {
                // Same offset and clamp as the release path: the thumb moves by the cursor's
                // horizontal offset from the press, and Top is kept, so dragging never changes the
                // row.
                Point pnt = new Point(this.DownBtnLeft + (e.X - this.DownPoint.X), this.BtnRect.Top);
                if (pnt.X < 0)
                {
                    pnt.X = 0;
                }
                if (pnt.X > this.Width - this.BtnRect.Width)
                {
                    pnt.X = this.Width - this.BtnRect.Width;
                }
                this.BtnRect = new Rectangle(pnt, new Size(this.BtnRect.Width, this.BtnRect.Height));
                this.BtnState = 2;
            }
            // Repaints on every mouse move, dragging or not, so the hover image follows the
            // cursor.
            this.Invalidate();
        }

        /// <summary>
        /// 鼠标离开进度条
        /// </summary>
        /// <param name="sender"></param>
    /// <param name="e"></param>
        private void PlayProgressBar_MouseLeave(object sender, EventArgs e)
        {
            // Only resets the image; a drag in progress keeps BtnMouseDown set, and the drag
            // continues if the mouse returns before release.
            this.BtnState = 0;
            this.Invalidate();
        }
        /// <summary>
        /// 大型size改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressBar_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
        /// <summary>
        /// 时钟
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Scoll_Tick(object sender, System.EventArgs e)
        {
            //按钮移动的距离
            if (this.BtnRect.Left >= this.Width - this.BtnRect.Width)
            {
                // Stops the timer once the thumb reaches the end, so later ticks neither move it
                // nor advance CurrentSecond.
                this.timer_Scoll.Stop();
                return;
            }

            // Each tick is one second: the thumb moves to where the next second lies on the track,
            // so a clip with more seconds than the track has pixels moves a pixel every few ticks.
            // Example: track 83, VideoSecond 166 moves one pixel every second tick. VideoSecond
            // must be non-zero before the timer runs.
            int interval = (this.Width - this.BtnRect.Width) * (CurrentSecond + 1) / this.videoSecond - this.BtnRect.Left;
            // Top is reset to 0 here, unlike the mouse paths, which keep the existing Top.
            this.BtnRect = new Rectangle(this.BtnRect.Left + interval, 0, this.BtnRect.Width, this.BtnRect.Height);
            if (this.BtnRect.Left >= this.Width - this.BtnRect.Width)
            {
                // Integer rounding cannot push the thumb past the end, but this snaps it to the
                // exact end position, which the check at the top of the next tick then uses to
                // stop.
                this.BtnRect = new Rectangle(this.Width - this.BtnRect.Width, 0, this.BtnRect.Width, this.BtnRect.Height);
            }
            this.Invalidate();
            //操纵
            CurrentSecond = CurrentSecond + 1;
            if (ScollLactionChange != null)
            {
                // Raised after CurrentSecond is incremented, so listeners get the second the thumb
                // now shows.
                ScollLactionChange(CurrentSecond);
            }
        }
        #endregion

        #region 左右移动
        private void LeftButtom_IB_MouseUp(object sender, MouseEventArgs e)
        {
            this._IsMouseDown = false;
        }

        private void LeftButtom_IB_MouseMove(object sender, MouseEventArgs e)
        {

            if (this._IsMouseDown)
            {
                // The mouse coordinates are relative to the marker itself, so adding the offset
                // from the press point to Left moves the marker with the cursor while keeping the
                // grab point under it.
                int x = this.LeftButtomP_IB.Left + (e.X - this._oPointClicked.X);
                int y = this.LeftButtomP_IB.Top + (e.Y - this._oPointClicked.Y);
                int pWidth = this.LeftButtomP_IB.Width;
                int pHeight = this.LeftButtomP_IB.Height;

                // The left marker is held between 0 and the right marker's X minus its own width,
                // so it can touch the right marker but not cross it.
                x = x < 0 ? 0 : x + pWidth > this.RightButtomP_IB.Location.X ? this.RightButtomP_IB.Location.X - pWidth : x;
                y = y < 0 ? 0 : y + pHeight > this.LeftButtomP_IB.Parent.ClientRectangle.Height
                                        ? this.LeftButtomP_IB.Parent.ClientRectangle.Height - pHeight
                                        : y;
                this.LeftButtomP_IB.Left = x;
                this.LeftButtomP_IB.Top = y;
                // Runs after the clamps above as a second bounds check; any branch that fires also
                // hides the marker.
                ControlLocality(this.LeftButtomP_IB);
            }
        }

        private void LeftButtom_IB_MouseDown(object sender, MouseEventArgs e)
        {
            this._IsMouseDown = true;
            this._oPointClicked = new Point(e.X, e.Y);
        }
        #endregion

        #region 右边界移动
        private void RightButtom_IB_MouseUp(object sender, MouseEventArgs e)
        {
            this._IsMouseDownRight = false;
        }

        private void RightButtom_IB_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._IsMouseDownRight)
            {
                int x = this.RightButtomP_IB.Left + (e.X - this._oPointClickedRight.X);
                int y = this.RightButtomP_IB.Top + (e.Y - this._oPointClickedRight.Y);
                int pWidth = this.RightButtomP_IB.Width;
                int pHeight = this.RightButtomP_IB.Height;

                // The right marker's X is held between the left marker's right edge and the
                // strip's width minus its own width, mirroring the left marker's rule.
                x = x < this.LeftButtomP_IB.Location.X + this.LeftButtomP_IB.Width ? this.LeftButtomP_IB.Location.X + this.LeftButtomP_IB.Width : x + pWidth > this.LeftButtomP_IB.Parent.ClientRectangle.Width
   ? this.LeftButtomP_IB.Parent.ClientRectangle.Width - pWidth
   : x;

                y = y < 0 ? 0 : y + pHeight > this.LeftButtomP_IB.Parent.ClientRectangle.Height
                                        ? this.LeftButtomP_IB.Parent.ClientRectangle.Height - pHeight
                                        : y;
                this.RightButtomP_IB.Left = x;
                this.RightButtomP_IB.Top = y;
                ControlLocality(this.RightButtomP_IB);
            }
        }

        private void RightButtom_IB_MouseDown(object sender, MouseEventArgs e)
        {

            this._IsMouseDownRight = true;
            this._oPointClickedRight = new Point(e.X, e.Y);

        }
        #endregion

        #region 移动
        /// <summary>
        /// Any size change puts both markers back at the ends of the strip, discarding bounds the
        /// user dragged, and the panel size must be set first because the right marker's X is read
        /// from it.
        /// </summary>
        private void ClipProgressBar_SizeChanged(object sender, EventArgs e)
        {
            this.panelP_LeftRight.Location = new Point(0, 0);
            this.panelP_LeftRight.Size = new Size(this.Width, 10);

            this.LeftButtomP_IB.Location = new Point(0, 0);
            this.RightButtomP_IB.Location = new Point(this.panelP_LeftRight.Width - 10, 0);
        }

        /// <summary>
        /// 控件区域范围
        /// </summary>
        /// <param name="c"></param>
        private void ControlLocality(Control c)
        {
            // Each branch that finds the control out of its parent's bounds hides it and snaps it
            // back inside; X overflow on the right places it just left of the right marker.
            if (c.Location.X < 0)    //如果是X小于0,那么。。。
            {
                c.Visible = false;
                c.Left = 0;
            }
            if (c.Location.Y < 0)    //如果是Y小于0,那么。。。
            {
                c.Visible = false;
                c.Top = 0;
            }
            if (c.Location.X + c.Width > c.Parent.Width)
            {
                c.Visible = false;
                c.Left = this.RightButtomP_IB.Location.X - c.Width;
            }
            if (c.Location.Y + c.Height > c.Parent.Height)
            {
                c.Visible = false;
                c.Top = c.Parent.Height - c.Height;
            }
        }
        /// <summary>
        /// Same checks as ControlLocality except right overflow snaps the control flush with the
        /// parent's right edge instead of against the right marker.
        /// </summary>
        private void ControlLocalityRight(Control c)
        {
            if (c.Location.X < 0)    //如果是X小于0,那么。。。
            {
                c.Visible = false;
                c.Left = 0;
            }
            if (c.Location.Y < 0)    //如果是Y小于0,那么。。。
            {
                c.Visible = false;
                c.Top = 0;
            }
            if (c.Location.X + c.Width > c.Parent.Width)
            {
                c.Visible = false;
                c.Left = c.Parent.Width - c.Width;
            }
            if (c.Location.Y + c.Height > c.Parent.Height)
            {
                c.Visible = false;
                c.Top = c.Parent.Height - c.Height;
            }
        }
        #endregion
    }
}
