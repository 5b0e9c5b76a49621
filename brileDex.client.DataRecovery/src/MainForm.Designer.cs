namespace brileDex.client.DataRecovery
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            dradalor.Controls.ImageButton.ImageType imageType1 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType2 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType3 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType4 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType5 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType6 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType7 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType8 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType9 = new dradalor.Controls.ImageButton.ImageType();
            this.Title_Label = new dradalor.Controls.DRMLabel();
            this.Header_PicBox = new System.Windows.Forms.PictureBox();
            this.Menu_ContextStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.UpdateProduct_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Help_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Support_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Purchase_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Register_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Homepage_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.About_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyRigth_Label = new dradalor.Controls.DRMLabel();
            this.Register_Button = new dradalor.Controls.ImageButton();
            this.Purchase_Button = new dradalor.Controls.ImageButton();
            this.Menu_Button = new dradalor.Controls.ImageButton();
            this.min_Button = new dradalor.Controls.ImageButton();
            this.Close_Button = new dradalor.Controls.ImageButton();
            this.ITunes_Button = new dradalor.Controls.ImageButton();
            this.Row_Button = new dradalor.Controls.ImageButton();
            this.ResumeRecovery_Button = new dradalor.Controls.ImageButton();
            this.Base_Button = new dradalor.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Header_PicBox)).BeginInit();
            this.Menu_ContextStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Register_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Purchase_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menu_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.min_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ITunes_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Row_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumeRecovery_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Base_Button)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Location = new System.Drawing.Point(3, 12);
            this.pic_main.Size = new System.Drawing.Size(131, 47);
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.ForeColor = System.Drawing.Color.White;
            this.Title_Label.Location = new System.Drawing.Point(152, 12);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(53, 12);
            this.Title_Label.TabIndex = 22;
            this.Title_Label.Text = "MainForm";
            // 
            // Header_PicBox
            // 
            this.Header_PicBox.Location = new System.Drawing.Point(188, 48);
            this.Header_PicBox.Name = "Header_PicBox";
            this.Header_PicBox.Size = new System.Drawing.Size(100, 50);
            this.Header_PicBox.TabIndex = 25;
            this.Header_PicBox.TabStop = false;
            // 
            // Menu_ContextStrip
            // 
            this.Menu_ContextStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UpdateProduct_MenuItem,
            this.toolStripSeparator1,
            this.Help_MenuItem,
            this.Support_MenuItem,
            this.Purchase_MenuItem,
            this.Register_MenuItem,
            this.Homepage_MenuItem,
            this.toolStripSeparator2,
            this.About_MenuItem});
            this.Menu_ContextStrip.Name = "Menu_ContextStrip";
            this.Menu_ContextStrip.Size = new System.Drawing.Size(169, 170);
            // 
            // UpdateProduct_MenuItem
            // 
            this.UpdateProduct_MenuItem.Name = "UpdateProduct_MenuItem";
            this.UpdateProduct_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.UpdateProduct_MenuItem.Text = "Update Product";
            this.UpdateProduct_MenuItem.Click += new System.EventHandler(this.UpdateProduct_MenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // 
            // Help_MenuItem
            // 
            this.Help_MenuItem.Name = "Help_MenuItem";
            this.Help_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.Help_MenuItem.Text = "Help";
            this.Help_MenuItem.Click += new System.EventHandler(this.Help_MenuItem_Click);
            // 
            // Support_MenuItem
            // 
            this.Support_MenuItem.Name = "Support_MenuItem";
            this.Support_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.Support_MenuItem.Text = "Support";
            this.Support_MenuItem.Click += new System.EventHandler(this.Support_MenuItem_Click);
            // 
            // Purchase_MenuItem
            // 
            this.Purchase_MenuItem.Name = "Purchase_MenuItem";
            this.Purchase_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.Purchase_MenuItem.Text = "Purchase";
            this.Purchase_MenuItem.Click += new System.EventHandler(this.Purchase_MenuItem_Click);
            // 
            // Register_MenuItem
            // 
            this.Register_MenuItem.Name = "Register_MenuItem";
            this.Register_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.Register_MenuItem.Text = "Register";
            this.Register_MenuItem.Click += new System.EventHandler(this.Register_MenuItem_Click);
            // 
            // Homepage_MenuItem
            // 
            this.Homepage_MenuItem.Name = "Homepage_MenuItem";
            this.Homepage_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.Homepage_MenuItem.Text = "Homepage";
            this.Homepage_MenuItem.Click += new System.EventHandler(this.Homepage_MenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(165, 6);
            // 
            // About_MenuItem
            // 
            this.About_MenuItem.Name = "About_MenuItem";
            this.About_MenuItem.Size = new System.Drawing.Size(168, 22);
            this.About_MenuItem.Text = "About";
            this.About_MenuItem.Click += new System.EventHandler(this.About_MenuItem_Click);
            // 
            // CopyRigth_Label
            // 
            this.CopyRigth_Label.BackColor = System.Drawing.Color.Transparent;
            this.CopyRigth_Label.ForeColor = System.Drawing.Color.White;
            this.CopyRigth_Label.Location = new System.Drawing.Point(338, 332);
            this.CopyRigth_Label.Name = "CopyRigth_Label";
            this.CopyRigth_Label.Size = new System.Drawing.Size(53, 12);
            this.CopyRigth_Label.TabIndex = 27;
            this.CopyRigth_Label.Text = "MainForm";
            // 
            // Register_Button
            // 
            this.Register_Button.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.Register_Button.BackControlImage = imageType1;
            this.Register_Button.ButtonState = null;
            this.Register_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Register_Button.DisabledImage = null;
            this.Register_Button.DownImage = null;
            this.Register_Button.HoverImage = null;
            this.Register_Button.Location = new System.Drawing.Point(690, 92);
            this.Register_Button.Name = "Register_Button";
            this.Register_Button.NormalImage = null;
            this.Register_Button.Size = new System.Drawing.Size(74, 40);
            this.Register_Button.TabIndex = 29;
            this.Register_Button.TabStop = false;
            this.Register_Button.UpImage = null;
            this.Register_Button.Click += new System.EventHandler(this.Register_Button_Click);
            // 
            // Purchase_Button
            // 
            this.Purchase_Button.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Purchase_Button.BackControlImage = imageType2;
            this.Purchase_Button.ButtonState = null;
            this.Purchase_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Purchase_Button.DisabledImage = null;
            this.Purchase_Button.DownImage = null;
            this.Purchase_Button.HoverImage = null;
            this.Purchase_Button.Location = new System.Drawing.Point(616, 92);
            this.Purchase_Button.Name = "Purchase_Button";
            this.Purchase_Button.NormalImage = null;
            this.Purchase_Button.Size = new System.Drawing.Size(68, 40);
            this.Purchase_Button.TabIndex = 28;
            this.Purchase_Button.TabStop = false;
            this.Purchase_Button.UpImage = null;
            this.Purchase_Button.Click += new System.EventHandler(this.Purchase_Button_Click);
            // 
            // Menu_Button
            // 
            this.Menu_Button.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Menu_Button.BackControlImage = imageType3;
            this.Menu_Button.ButtonState = null;
            this.Menu_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Menu_Button.DisabledImage = null;
            this.Menu_Button.DownImage = null;
            this.Menu_Button.HoverImage = null;
            this.Menu_Button.Location = new System.Drawing.Point(593, 9);
            this.Menu_Button.Name = "Menu_Button";
            this.Menu_Button.NormalImage = null;
            this.Menu_Button.Size = new System.Drawing.Size(53, 38);
            this.Menu_Button.TabIndex = 24;
            this.Menu_Button.TabStop = false;
            this.Menu_Button.UpImage = null;
            this.Menu_Button.Click += new System.EventHandler(this.Menu_Button_Click);
            // 
            // min_Button
            // 
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.min_Button.BackControlImage = imageType4;
            this.min_Button.ButtonState = null;
            this.min_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.min_Button.DisabledImage = null;
            this.min_Button.DownImage = null;
            this.min_Button.HoverImage = null;
            this.min_Button.Location = new System.Drawing.Point(652, 9);
            this.min_Button.Name = "min_Button";
            this.min_Button.NormalImage = null;
            this.min_Button.Size = new System.Drawing.Size(53, 38);
            this.min_Button.TabIndex = 23;
            this.min_Button.TabStop = false;
            this.min_Button.UpImage = null;
            this.min_Button.Click += new System.EventHandler(this.min_Button_Click);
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
            this.Close_Button.Location = new System.Drawing.Point(711, 9);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.NormalImage = null;
            this.Close_Button.Size = new System.Drawing.Size(53, 38);
            this.Close_Button.TabIndex = 21;
            this.Close_Button.TabStop = false;
            this.Close_Button.UpImage = null;
            this.Close_Button.Click += new System.EventHandler(this.Close_Button_Click);
            // 
            // ITunes_Button
            // 
            this.ITunes_Button.BackColor = System.Drawing.Color.Transparent;
            imageType6.DisableImage = null;
            imageType6.DownImage = null;
            imageType6.HoverImage = null;
            imageType6.NormalImage = null;
            imageType6.UpImage = null;
            this.ITunes_Button.BackControlImage = imageType6;
            this.ITunes_Button.ButtonState = null;
            this.ITunes_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ITunes_Button.DisabledImage = null;
            this.ITunes_Button.DownImage = null;
            this.ITunes_Button.HoverImage = null;
            this.ITunes_Button.Location = new System.Drawing.Point(380, 184);
            this.ITunes_Button.Name = "ITunes_Button";
            this.ITunes_Button.NormalImage = null;
            this.ITunes_Button.Size = new System.Drawing.Size(100, 50);
            this.ITunes_Button.TabIndex = 20;
            this.ITunes_Button.TabStop = false;
            this.ITunes_Button.UpImage = null;
            this.ITunes_Button.Click += new System.EventHandler(this.ITunes_Button_Click);
            // 
            // Row_Button
            // 
            this.Row_Button.BackColor = System.Drawing.Color.Transparent;
            imageType7.DisableImage = null;
            imageType7.DownImage = null;
            imageType7.HoverImage = null;
            imageType7.NormalImage = null;
            imageType7.UpImage = null;
            this.Row_Button.BackControlImage = imageType7;
            this.Row_Button.ButtonState = null;
            this.Row_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Row_Button.DisabledImage = null;
            this.Row_Button.DownImage = null;
            this.Row_Button.HoverImage = null;
            this.Row_Button.Location = new System.Drawing.Point(142, 193);
            this.Row_Button.Name = "Row_Button";
            this.Row_Button.NormalImage = null;
            this.Row_Button.Size = new System.Drawing.Size(100, 50);
            this.Row_Button.TabIndex = 19;
            this.Row_Button.TabStop = false;
            this.Row_Button.UpImage = null;
            this.Row_Button.Click += new System.EventHandler(this.Row_Button_Click);
            // 
            // ResumeRecovery_Button
            // 
            this.ResumeRecovery_Button.BackColor = System.Drawing.Color.Transparent;
            imageType8.DisableImage = null;
            imageType8.DownImage = null;
            imageType8.HoverImage = null;
            imageType8.NormalImage = null;
            imageType8.UpImage = null;
            this.ResumeRecovery_Button.BackControlImage = imageType8;
            this.ResumeRecovery_Button.ButtonState = null;
            this.ResumeRecovery_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ResumeRecovery_Button.DisabledImage = null;
            this.ResumeRecovery_Button.DownImage = null;
            this.ResumeRecovery_Button.HoverImage = null;
            this.ResumeRecovery_Button.Location = new System.Drawing.Point(380, 92);
            this.ResumeRecovery_Button.Name = "ResumeRecovery_Button";
            this.ResumeRecovery_Button.NormalImage = null;
            this.ResumeRecovery_Button.Size = new System.Drawing.Size(100, 50);
            this.ResumeRecovery_Button.TabIndex = 18;
            this.ResumeRecovery_Button.TabStop = false;
            this.ResumeRecovery_Button.UpImage = null;
            this.ResumeRecovery_Button.Click += new System.EventHandler(this.ResumeRecovery_Button_Click);
            // 
            // Base_Button
            // 
            this.Base_Button.BackColor = System.Drawing.Color.Transparent;
            imageType9.DisableImage = null;
            imageType9.DownImage = null;
            imageType9.HoverImage = null;
            imageType9.NormalImage = null;
            imageType9.UpImage = null;
            this.Base_Button.BackControlImage = imageType9;
            this.Base_Button.ButtonState = null;
            this.Base_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Base_Button.DisabledImage = null;
            this.Base_Button.DownImage = null;
            this.Base_Button.HoverImage = null;
            this.Base_Button.Location = new System.Drawing.Point(142, 104);
            this.Base_Button.Name = "Base_Button";
            this.Base_Button.NormalImage = null;
            this.Base_Button.Size = new System.Drawing.Size(100, 50);
            this.Base_Button.TabIndex = 17;
            this.Base_Button.TabStop = false;
            this.Base_Button.UpImage = null;
            this.Base_Button.Click += new System.EventHandler(this.Base_Button_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 498);
            this.Controls.Add(this.Register_Button);
            this.Controls.Add(this.Purchase_Button);
            this.Controls.Add(this.CopyRigth_Label);
            this.Controls.Add(this.Header_PicBox);
            this.Controls.Add(this.Menu_Button);
            this.Controls.Add(this.min_Button);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.ITunes_Button);
            this.Controls.Add(this.Row_Button);
            this.Controls.Add(this.ResumeRecovery_Button);
            this.Controls.Add(this.Base_Button);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Recovery";
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.Base_Button, 0);
            this.Controls.SetChildIndex(this.ResumeRecovery_Button, 0);
            this.Controls.SetChildIndex(this.Row_Button, 0);
            this.Controls.SetChildIndex(this.ITunes_Button, 0);
            this.Controls.SetChildIndex(this.Close_Button, 0);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.min_Button, 0);
            this.Controls.SetChildIndex(this.Menu_Button, 0);
            this.Controls.SetChildIndex(this.Header_PicBox, 0);
            this.Controls.SetChildIndex(this.CopyRigth_Label, 0);
            this.Controls.SetChildIndex(this.Purchase_Button, 0);
            this.Controls.SetChildIndex(this.Register_Button, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Header_PicBox)).EndInit();
            this.Menu_ContextStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Register_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Purchase_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menu_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.min_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ITunes_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Row_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumeRecovery_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Base_Button)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private dradalor.Controls.ImageButton Base_Button;
        private dradalor.Controls.ImageButton ResumeRecovery_Button;
        private dradalor.Controls.ImageButton Row_Button;
        private dradalor.Controls.ImageButton ITunes_Button;
        private dradalor.Controls.ImageButton Close_Button;
        private dradalor.Controls.ImageButton min_Button;
        private dradalor.Controls.ImageButton Menu_Button;
        private System.Windows.Forms.PictureBox Header_PicBox;
        private System.Windows.Forms.ContextMenuStrip Menu_ContextStrip;
        private System.Windows.Forms.ToolStripMenuItem UpdateProduct_MenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem Purchase_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Homepage_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Support_MenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem About_MenuItem;
        private dradalor.Controls.DRMLabel CopyRigth_Label;
        public dradalor.Controls.DRMLabel Title_Label;
        private System.Windows.Forms.ToolStripMenuItem Help_MenuItem;
        private dradalor.Controls.ImageButton Purchase_Button;
        private dradalor.Controls.ImageButton Register_Button;
        private System.Windows.Forms.ToolStripMenuItem Register_MenuItem;
    }
}
