using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustControls
{
    /// <summary>
    /// Borderless skinned form: pic_main fills it and holds the form's controls; btn_min and
    /// btn_close sit at its top right.
    /// </summary>
    public class FormBase : Form
    {
        protected PictureBox pic_main;
        protected ImageButton btn_min;
        protected ImageButton btn_close;

        public FormBase()
        {
            pic_main = new PictureBox();
            pic_main.Name = "pic_main";
            pic_main.Dock = DockStyle.Fill;
            pic_main.SizeMode = PictureBoxSizeMode.StretchImage;
            btn_min = new ImageButton();
            btn_min.Name = "btn_min";
            btn_min.Text = "_";
            btn_min.Click += delegate { WindowState = FormWindowState.Minimized; };
            btn_close = new ImageButton();
            btn_close.Name = "btn_close";
            btn_close.Text = "X";
            btn_close.Click += delegate { Close(); };
            pic_main.Controls.Add(btn_min);
            pic_main.Controls.Add(btn_close);
            Controls.Add(pic_main);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Behind the form's own controls, so a form's own Close or Min button wins where they meet.
            btn_min.SendToBack();
            btn_close.SendToBack();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            btn_close.Location = new Point(ClientSize.Width - btn_close.Width, 0);
            btn_min.Location = new Point(btn_close.Left - btn_min.Width, 0);
        }
    }
}
