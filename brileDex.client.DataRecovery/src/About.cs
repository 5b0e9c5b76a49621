/*
 * Shows the product About window. It is a borderless form whose labels show build and version data
 * from ParamLists.objProduct, and its links open the home and support pages in Internet Explorer.
 * The constructor builds the controls, applies the face through FaceManager, moves the controls
 * onto pic_main and then sets the label text. Mouse down, move and up share mouseOffset and
 * isMouseDown so that a left-button drag moves the window. The isClickBox flag decides whether a
 * close only hides this window or first asks whether to quit the whole process.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CustControls;
using PublicUntility;

namespace brileDex.client.DataRecovery
{
    /// <summary>
    /// pic_main, btn_min and btn_close are not declared here, so they come from FormBase;
    /// InitializeComponent only resizes them and wires pic_main's click.
    /// </summary>
    public class About : FormBase
    {

        /// <summary>
        /// Holds the negated press point inside the form. MouseDown writes it and MouseMove reads
        /// it.
        /// </summary>
        private Point mouseOffset;
        /// <summary>
        /// True from a left-button press until a left-button release, and only while it is true
        /// does MouseMove reposition the form.
        /// </summary>
        private bool isMouseDown = false;

        /// <summary>
        /// Stays false unless Close_Button_Click sets it, so About_FormClosing treats every other
        /// close as a quit request.
        /// </summary>
        private bool isClickBox;

        public About()
        {
            // Must run first, because the calls below use the controls it creates.
            InitializeComponent();
            FaceManager.FaceOption.LoadFaceForFormBase(this);
            SetControlParent();

            // Builds the window icon from the handle that ParamLists.ExtractIcon returns for the
            // running executable's path.
            Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));

            // Replaces the designer's placeholder text with the product's creation time and sets a
            // 12-point Verdana font.
            this.BuildDate_Label.Text = "Build " + ParamLists.objProduct.CreateTime;
            this.BuildDate_Label.Font = new Font("Verdana", 12);

            this.Verson_Label.Text = "Version " + ParamLists.objProduct.LocalVersion;
            this.Verson_Label.Font = new Font("Verdana", 12);

        }

        /// <summary>
        /// Makes each control a child of pic_main so their transparent backgrounds show pic_main
        /// instead of the form behind it.
        /// </summary>
        private void SetControlParent()
        {
            this.Close_Button.Parent = this.pic_main;
            this.BuildDate_Label.Parent = this.pic_main;
            this.Verson_Label.Parent = this.pic_main;
            this.HomePage_LinkLabel.Parent = this.pic_main;
            this.Support_LinkLabel.Parent = this.pic_main;
            this.Title_Label.Parent = this.pic_main;
            this.Notes_Label.Parent = this.pic_main;
        }

        private void About_Load(object sender, EventArgs e)
        {

        }

        //support URL
        private void SupportUrl_Click(object sender, EventArgs e)
        {
            try
            {

                // Names Iexplore.exe directly, so the page opens in Internet Explorer rather than
                // the default browser.
                System.Diagnostics.Process.Start("Iexplore.exe", ParamLists.objProduct.Support_URL);
            }
            catch
            {
                // Any failure to start the browser is caught and reported in a message box.
                MsgBox.Show("Error", "\r\n\r\n\r\nErrors occured when creates new email." + Environment.NewLine + " \rNo email client was detected in your PC.", 8);

            }
        }

        //Homepage url
        private void HomePageUrl_Click(object sender, EventArgs e)
        {
            // When a Link_URL is set, it is passed to the product page after "#from=".
            if (ParamLists.objProduct.Link_URL != "")
            {
                System.Diagnostics.Process.Start("Iexplore.exe", ParamLists.objProduct.Product_Page + "#from=" + ParamLists.objProduct.Link_URL);
            }
            else
            {
                System.Diagnostics.Process.Start("Iexplore.exe", ParamLists.objProduct.Product_Page);
            }
        }


        #region " Mouse Events "
        private void About_MouseMove(object sender, MouseEventArgs e)
        {
            // The form has no border, so dragging by mouse is the only way to move it.
            if (isMouseDown)
            {
                //获取鼠标位置
                Point mousePos = Control.MousePosition;
                //设置偏移位置
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                //设置窗体当前位置，达到窗体跟着鼠标移动效果
                Location = mousePos;
            }
        }
        private void About_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The flag is cleared only on a left-button release; other buttons leave a drag in
                // progress.
                isMouseDown = false;
            }
        }
        private void About_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the negated click point so that adding it to the screen cursor position
                // keeps the grab point under the cursor. A click at (30, 10) with the cursor at
                // (500, 400) places the window at (470, 390).
                mouseOffset = new Point(-e.X, -e.Y);
                isMouseDown = true;
            }
        }

        #endregion 鼠标或键盘事件
        private void Close_Button_Click(object sender, EventArgs e)
        {
            // Set before Close() so the FormClosing handler lets this close through without the
            // quit prompt.
            isClickBox = true;
            // Close raises FormClosing, which now sees isClickBox as true and skips the prompt.
            Close();
        }

        /// <summary>
        /// Closing by any route except the close button (Alt+F4, taskbar, owner shutdown) asks
        /// whether to quit the whole process; answering no cancels the close and keeps the window
        /// open.
        /// </summary>
        private void About_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isClickBox)
            {
                // The window quits only when MsgBox.Show returns true.
                if (MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nDo you want to quit the program?", 9))
                {
                    // Ends the process immediately with exit code 0.
                    Environment.Exit(0);
                }
                else
                {
                    // Cancelling leaves isClickBox false, so the next close attempt asks again.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components field is never assigned in this class, and the null check keeps
            // Dispose from dereferencing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose releases the form and the child controls it owns.
            base.Dispose(disposing);
        }

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            dradalor.Controls.ImageButton.ImageType imageType5 = new dradalor.Controls.ImageButton.ImageType();
            this.Close_Button = new dradalor.Controls.ImageButton();
            this.Title_Label = new dradalor.Controls.DRMLabel();
            this.Notes_Label = new dradalor.Controls.DRMLabel();
            this.Verson_Label = new dradalor.Controls.DRMLabel();
            this.BuildDate_Label = new dradalor.Controls.DRMLabel();
            this.HomePage_LinkLabel = new System.Windows.Forms.LinkLabel();
            this.Support_LinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(38, 92);
            this.pic_main.Click += new System.EventHandler(this.HomePageUrl_Click);
            // 
            // btn_min
            // 
            this.btn_min.Size = new System.Drawing.Size(117, 38);
            // 
            // btn_close
            // 
            this.btn_close.Size = new System.Drawing.Size(117, 38);
            // 
            // Close_Button
            // 
            this.Close_Button.BackColor = System.Drawing.Color.Transparent;
            imageType5.DisableImage = null;
            imageType5.DownImage = null;
            imageType5.HoverImage = null;
            imageType5.NormalImage = null;
            imageType5.UpImage = null;
            this.Close_Button.BackControlImage = imageType5;
            this.Close_Button.ButtonState = null;
            this.Close_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_Button.DisabledImage = null;
            this.Close_Button.DownImage = null;
            this.Close_Button.HoverImage = null;
            this.Close_Button.Location = new System.Drawing.Point(413, 2);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.NormalImage = null;
            this.Close_Button.Size = new System.Drawing.Size(47, 38);
            this.Close_Button.TabIndex = 121;
            this.Close_Button.TabStop = false;
            this.Close_Button.UpImage = null;
            this.Close_Button.Click += new System.EventHandler(this.Close_Button_Click);
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Location = new System.Drawing.Point(334, 247);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(35, 13);
            this.Title_Label.TabIndex = 129;
            this.Title_Label.Text = "About";
            // 
            // Notes_Label
            // 
            this.Notes_Label.AutoSize = true;
            this.Notes_Label.BackColor = System.Drawing.Color.Transparent;
            this.Notes_Label.ForeColor = System.Drawing.Color.White;
            this.Notes_Label.Location = new System.Drawing.Point(80, 209);
            this.Notes_Label.Name = "Notes_Label";
            this.Notes_Label.Size = new System.Drawing.Size(171, 13);
            this.Notes_Label.TabIndex = 128;
            this.Notes_Label.Text = "Developed by brileDex Corporation";
            // 
            // Verson_Label
            // 
            this.Verson_Label.AutoSize = true;
            this.Verson_Label.BackColor = System.Drawing.Color.Transparent;
            this.Verson_Label.Location = new System.Drawing.Point(195, 67);
            this.Verson_Label.Name = "Verson_Label";
            this.Verson_Label.Size = new System.Drawing.Size(67, 13);
            this.Verson_Label.TabIndex = 127;
            this.Verson_Label.Text = "Verson 1.0.1";
            // 
            // BuildDate_Label
            // 
            this.BuildDate_Label.AutoSize = true;
            this.BuildDate_Label.BackColor = System.Drawing.Color.Transparent;
            this.BuildDate_Label.Location = new System.Drawing.Point(62, 67);
            this.BuildDate_Label.Name = "BuildDate_Label";
            this.BuildDate_Label.Size = new System.Drawing.Size(79, 13);
            this.BuildDate_Label.TabIndex = 126;
            this.BuildDate_Label.Text = "Data Recovery";
            // 
            // HomePage_LinkLabel
            // 
            this.HomePage_LinkLabel.AutoSize = true;
            this.HomePage_LinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.HomePage_LinkLabel.LinkColor = System.Drawing.Color.Blue;
            this.HomePage_LinkLabel.Location = new System.Drawing.Point(137, 128);
            this.HomePage_LinkLabel.Name = "HomePage_LinkLabel";
            this.HomePage_LinkLabel.Size = new System.Drawing.Size(232, 13);
            this.HomePage_LinkLabel.TabIndex = 125;
            this.HomePage_LinkLabel.TabStop = true;
            this.HomePage_LinkLabel.Text = "http://www.calvano.example/data-recovery.html";
            this.HomePage_LinkLabel.Click += new System.EventHandler(this.HomePageUrl_Click);
            // 
            // Support_LinkLabel
            // 
            this.Support_LinkLabel.AutoSize = true;
            this.Support_LinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.Support_LinkLabel.LinkColor = System.Drawing.Color.Blue;
            this.Support_LinkLabel.Location = new System.Drawing.Point(137, 172);
            this.Support_LinkLabel.Name = "Support_LinkLabel";
            this.Support_LinkLabel.Size = new System.Drawing.Size(180, 13);
            this.Support_LinkLabel.TabIndex = 124;
            this.Support_LinkLabel.TabStop = true;
            this.Support_LinkLabel.Text = "http://www.calvano.example/support";
            this.Support_LinkLabel.Click += new System.EventHandler(this.SupportUrl_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 327);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.Notes_Label);
            this.Controls.Add(this.Verson_Label);
            this.Controls.Add(this.BuildDate_Label);
            this.Controls.Add(this.HomePage_LinkLabel);
            this.Controls.Add(this.Support_LinkLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.About_FormClosing);
            this.Load += new System.EventHandler(this.About_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.About_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.About_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.About_MouseUp);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.Support_LinkLabel, 0);
            this.Controls.SetChildIndex(this.HomePage_LinkLabel, 0);
            this.Controls.SetChildIndex(this.BuildDate_Label, 0);
            this.Controls.SetChildIndex(this.Verson_Label, 0);
            this.Controls.SetChildIndex(this.Notes_Label, 0);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.Close_Button, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These controls are created in InitializeComponent, and all of them except Close_Button
        /// are later reparented to pic_main.
        /// </summary>
        private dradalor.Controls.ImageButton Close_Button;
        private dradalor.Controls.DRMLabel Title_Label;
        private dradalor.Controls.DRMLabel Notes_Label;
        private dradalor.Controls.DRMLabel Verson_Label;
        private dradalor.Controls.DRMLabel BuildDate_Label;
        private System.Windows.Forms.LinkLabel HomePage_LinkLabel;
        private System.Windows.Forms.LinkLabel Support_LinkLabel;
    }
}
