/*
 * Builds a fixed 400 by 200 dialog with a title, a body and three buttons. On load it shows one,
 * two or three of the buttons, centred along the bottom. Each button records its answer in
 * MsgResult and isYES, then closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustControls;
using dradalor.Controls;

namespace brileDex.client.DataRecovery
{
    /// <summary>
    /// The program's message dialog. MessageButton 1, 8, 10 and 12 show OK; 2, 5, 9 and 13 ask
    /// Yes or No; 7 asks Yes, No or Cancel. isYES is true for OK or Yes; MsgResult is "Yes", "No"
    /// or "Cancel" (closing the dialog answers "Cancel").
    /// </summary>
    public class ShowMessage : FormBase
    {
        private DRMLabel Title_Label = new DRMLabel();
        private DRMLabel Body_Label = new DRMLabel();
        private dradalor.Controls.ImageButton Yes_Button = new dradalor.Controls.ImageButton();
        private dradalor.Controls.ImageButton No_Button = new dradalor.Controls.ImageButton();
        private dradalor.Controls.ImageButton Cancel_Button = new dradalor.Controls.ImageButton();

        public string MessageTitle;
        public string MessageBody;
        public int MessageButton;
        public bool isYES;
        public string MsgResult = "Cancel";

        public ShowMessage()
        {
            Name = "ShowMessage";
            ClientSize = new Size(400, 200);
            Title_Label.SetBounds(10, 5, 300, 20);
            Body_Label.SetBounds(20, 25, 360, 120);
            Body_Label.TextAlign = ContentAlignment.TopCenter;
            pic_main.BorderStyle = BorderStyle.FixedSingle;
            AddButton(Yes_Button, "Yes_Button", "Yes", "Yes");
            AddButton(No_Button, "No_Button", "No", "No");
            AddButton(Cancel_Button, "Cancel_Button", "Cancel", "Cancel");
            pic_main.Controls.Add(Title_Label);
            pic_main.Controls.Add(Body_Label);
            FaceManager.FaceOption.LoadFaceForFormBase(this);
        }

        private void AddButton(dradalor.Controls.ImageButton button, string name, string text, string result)
        {
            button.Name = name;
            button.Text = text;
            button.Size = new Size(80, 28);
            button.Click += delegate
            {
                MsgResult = result;
                // The one-button case relabels Yes_Button as OK, but its result stays "Yes", so OK
                // also sets isYES.
                isYES = result == "Yes";
                Close();
            };
            pic_main.Controls.Add(button);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Texts and the button count are read here, not in the constructor, so values assigned
            // to the public fields after construction take effect.
            Title_Label.Text = MessageTitle;
            Body_Label.Text = MessageBody;
            // A value of 7 gives three buttons, and 2, 5, 9 and 13 give two. Any other value gives
            // one, not just 1, 8, 10 and 12.
            int buttons = MessageButton == 7 ? 3 : Array.IndexOf(new[] { 2, 5, 9, 13 }, MessageButton) >= 0 ? 2 : 1;
            if (buttons == 1)
            {
                Yes_Button.Text = "OK";
            }
            No_Button.Visible = buttons > 1;
            Cancel_Button.Visible = buttons > 2;
            // Each button takes a 90 pixel slot and the group is centred. At a client width of
            // 400, two buttons start at (400 - 180) / 2 = 110, putting Yes at 110 and No at 200.
            // Hidden buttons are placed too.
            int left = (ClientSize.Width - buttons * 90) / 2;
            foreach (Control button in new Control[] { Yes_Button, No_Button, Cancel_Button })
            {
                button.Location = new Point(left, 155);
                left += 90;
            }
            base.OnLoad(e);
        }
    }
}
