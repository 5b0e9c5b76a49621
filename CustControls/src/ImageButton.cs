/*
 * Draws a button entirely in its own OnPaint. CurrentImage picks one picture of ButtonBackground
 * from the Enabled flag, two mouse flags and focus, and the Text is painted over it. Each mouse
 * and enable handler updates its flag and calls Invalidate, so the next paint shows the new state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CustControls
{
    /// <summary>
    /// Button drawn from ButtonBackground by mouse state and Enabled, with its Text on top.
    /// </summary>
    public class ImageButton : Control
    {
        /// <summary>
        /// The pictures of each state.
        /// </summary>
        public class ButtonImages
        {
            public Image Default { get; set; }
            public Image MouseEnter { get; set; }
            public Image MouseDown { get; set; }
            public Image Selected { get; set; }
            public Image Disabled { get; set; }
        }

        private bool isMouseEnter;
        private bool isMouseDown;

        public ButtonImages ButtonBackground { get; set; } = new ButtonImages();

        public ImageButton()
        {
            // UserPaint with AllPaintingInWmPaint hands all drawing to OnPaint. The double buffer
            // keeps the repaints after each mouse event from flickering, and a transparent
            // BackColor is allowed.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// The picture of the current state; a state without one falls back to Default.
        /// </summary>
        public Image CurrentImage
        {
            get
            {
                // The order of priority is disabled, pressed, hovered, focused. A missing picture
                // falls straight to Default, not to the next state, so a pressed button with no
                // MouseDown image shows Default even while hovered.
                Image image = !Enabled ? ButtonBackground.Disabled : isMouseDown ? ButtonBackground.MouseDown : isMouseEnter ? ButtonBackground.MouseEnter : Focused ? ButtonBackground.Selected : null;
                return image ?? ButtonBackground.Default;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (CurrentImage != null)
            {
                e.Graphics.DrawImage(CurrentImage, ClientRectangle);
            }
            // Text is drawn even when no picture is set, and a disabled button uses the system
            // grey text colour.
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            isMouseEnter = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            isMouseEnter = false;
            // Leaving also ends the pressed look, so dragging off a held button shows it
            // unpressed.
            isMouseDown = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            isMouseDown = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isMouseDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }
    }
}
