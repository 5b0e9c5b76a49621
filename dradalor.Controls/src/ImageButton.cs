/*
 * Makes a PictureBox act as a skinnable button. The mouse and enabled handlers update the hover
 * and down flags, then call ShowState. ShowState runs StateImage over the foreground pictures and
 * puts the result in Image. OnPaint runs the same StateImage rule over the BackControlImage set
 * and stretches that picture across the client area. It then lets the base paint the foreground
 * Image over it and draws Text last, so the text always sits on top. Through IButtonControl,
 * PerformClick raises Click as a real click would.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dradalor.Controls
{
    /// <summary>
    /// Picture button: shows NormalImage, HoverImage, DownImage, UpImage or DisabledImage by mouse
    /// state over the matching BackControlImage picture, and draws its Text on top.
    /// </summary>
    public class ImageButton : PictureBox, IButtonControl
    {
        /// <summary>
        /// The skin's pictures of each state (filled through ImageListPropertySet).
        /// </summary>
        public class ImageType
        {
            /// <summary>
            /// Pictures for the background layer, read only in OnPaint and not tied to the
            /// foreground properties; any of them may be null.
            /// </summary>
            public Image NormalImage { get; set; }
            public Image HoverImage { get; set; }
            public Image DownImage { get; set; }
            public Image UpImage { get; set; }
            public Image DisableImage { get; set; }
        }

        /// <summary>
        /// Mouse flags shared by both picture sets, since StateImage reads them for the foreground
        /// and the background alike.
        /// </summary>
        private bool hover;
        private bool down;

        public ImageType BackControlImage { get; set; }
        public string ButtonState { get; set; }
        public DialogResult DialogResult { get; set; }
        private Image normalImage;
        public Image NormalImage
        {
            get { return normalImage; }
            set
            {
                normalImage = value;
                ShowState();
            }
        }

        private Image hoverImage;
        public Image HoverImage
        {
            get { return hoverImage; }
            set
            {
                hoverImage = value;
                ShowState();
            }
        }

        private Image downImage;
        public Image DownImage
        {
            get { return downImage; }
            set
            {
                downImage = value;
                ShowState();
            }
        }

        private Image upImage;
        public Image UpImage
        {
            get { return upImage; }
            set
            {
                upImage = value;
                ShowState();
            }
        }

        private Image disabledImage;
        public Image DisabledImage
        {
            get { return disabledImage; }
            set
            {
                disabledImage = value;
                ShowState();
            }
        }

        /// <summary>
        /// PictureBox hides Text, Font and ForeColor from the designer, and these overrides put
        /// them back in the property grid because OnPaint draws the text itself.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                // PictureBox does not draw Text, so a repaint is needed for OnPaint to show the
                // new string.
                Invalidate();
            }
        }

        [Browsable(true)]
        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [Browsable(true)]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        public void NotifyDefault(bool value)
        {
        }

        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// The picture of the current state from the given set; a state without one falls back to normal.
        /// </summary>
        private Image StateImage(Image normal, Image hoverImage, Image downImage, Image upImage, Image disabled)
        {
            // Priority runs disabled, then down, then hover, then up. An idle enabled button shows
            // upImage rather than the normal one. For example, with hover true, down false and no
            // hover picture, the result is null, so the line below returns the normal picture.
            Image image = !Enabled ? disabled : down ? downImage : hover ? hoverImage : upImage;
            return image ?? normal;
        }

        /// <summary>
        /// Shows the picture of the current state.
        /// </summary>
        private void ShowState()
        {
            Image image = StateImage(normalImage, hoverImage, downImage, upImage, disabledImage);
            // The control is invalidated even when the foreground picture is unchanged, because
            // the background picture and the text colour depend on the same state.
            if (Image != image)
            {
                Image = image;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (BackControlImage != null)
            {
                // The same state rule applies here, so a missing background picture for a state
                // falls back to BackControlImage.NormalImage, and if that is also null nothing is
                // drawn.
                Image back = StateImage(BackControlImage.NormalImage, BackControlImage.HoverImage, BackControlImage.DownImage, BackControlImage.UpImage, BackControlImage.DisableImage);
                if (back != null)
                {
                    pe.Graphics.DrawImage(back, ClientRectangle);
                }
            }
            base.OnPaint(pe);
            // The text is centred and word-wrapped over the whole client area. It is greyed with
            // the system colour while disabled.
            TextRenderer.DrawText(pe.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            ShowState();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            // Leaving also clears the pressed flag, so dragging off a held button shows the up or
            // normal picture and not the down one.
            down = false;
            ShowState();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            down = true;
            ShowState();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            down = false;
            ShowState();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // The state is refreshed before the base raises EnabledChanged, so handlers already
            // see the disabled or enabled picture.
            ShowState();
            base.OnEnabledChanged(e);
        }
    }
}
