namespace brileDex.client.DataRecovery
{
    partial class ChooseDrive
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseDrive));
            dradalor.Controls.ImageButton.ImageType imageType1 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType2 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType3 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType4 = new dradalor.Controls.ImageButton.ImageType();
            this.Drive_Tree = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Search_Button = new dradalor.Controls.ImageButton();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.Home_Button = new dradalor.Controls.ImageButton();
            this.FilterFile_Button = new dradalor.Controls.ImageButton();
            this.Title_Label = new dradalor.Controls.DRMLabel();
            this.Close_Button = new dradalor.Controls.ImageButton();
            this.Home_Label = new dradalor.Controls.DRMLabel();
            this.Search_Label = new dradalor.Controls.DRMLabel();
            this.FilterFile_Label = new dradalor.Controls.DRMLabel();
            this.CopyRight_Label = new dradalor.Controls.DRMLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Search_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Home_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FilterFile_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(29, 114);
            // 
            // btn_min
            // 
            this.btn_min.Size = new System.Drawing.Size(10, 16);
            // 
            // Drive_Tree
            // 
            this.Drive_Tree.ImageIndex = 0;
            this.Drive_Tree.ImageList = this.imageList1;
            this.Drive_Tree.Location = new System.Drawing.Point(156, 215);
            this.Drive_Tree.Name = "Drive_Tree";
            this.Drive_Tree.SelectedImageIndex = 0;
            this.Drive_Tree.Size = new System.Drawing.Size(114, 229);
            this.Drive_Tree.TabIndex = 0;
            this.Drive_Tree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.Drive_Tree_BeforeSelect);
            this.Drive_Tree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.Drive_Tree_NodeMouseClick);
            this.Drive_Tree.Leave += new System.EventHandler(this.Drive_Tree_Leave);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "computer.png");
            this.imageList1.Images.SetKeyName(1, "Hard-Disk-icon.png");
            // 
            // Search_Button
            // 
            this.Search_Button.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.Search_Button.BackControlImage = imageType1;
            this.Search_Button.ButtonState = null;
            this.Search_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Search_Button.DisabledImage = null;
            this.Search_Button.DownImage = null;
            this.Search_Button.ForeColor = System.Drawing.Color.White;
            this.Search_Button.HoverImage = null;
            this.Search_Button.Location = new System.Drawing.Point(156, 27);
            this.Search_Button.Name = "Search_Button";
            this.Search_Button.NormalImage = null;
            this.Search_Button.Size = new System.Drawing.Size(76, 45);
            this.Search_Button.TabIndex = 1;
            this.Search_Button.TabStop = false;
            this.Search_Button.UpImage = null;
            this.Search_Button.Click += new System.EventHandler(this.Search_Button_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "other.png");
            this.imageList2.Images.SetKeyName(1, "email.png");
            this.imageList2.Images.SetKeyName(2, "video.png");
            this.imageList2.Images.SetKeyName(3, "png.png");
            this.imageList2.Images.SetKeyName(4, "audio.png");
            this.imageList2.Images.SetKeyName(5, "document.png");
            this.imageList2.Images.SetKeyName(6, "archive.png");
            this.imageList2.Images.SetKeyName(7, "Other_Next.png");
            this.imageList2.Images.SetKeyName(8, "Email_Next.png");
            this.imageList2.Images.SetKeyName(9, "Video_Next.png");
            this.imageList2.Images.SetKeyName(10, "Image_Next.png");
            this.imageList2.Images.SetKeyName(11, "Audio_Next.png");
            this.imageList2.Images.SetKeyName(12, "Document_Next.png");
            this.imageList2.Images.SetKeyName(13, "Archive_Next.png");
            // 
            // Home_Button
            // 
            this.Home_Button.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Home_Button.BackControlImage = imageType2;
            this.Home_Button.ButtonState = null;
            this.Home_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Home_Button.DisabledImage = null;
            this.Home_Button.DownImage = null;
            this.Home_Button.ForeColor = System.Drawing.Color.White;
            this.Home_Button.HoverImage = null;
            this.Home_Button.Location = new System.Drawing.Point(58, 27);
            this.Home_Button.Name = "Home_Button";
            this.Home_Button.NormalImage = null;
            this.Home_Button.Size = new System.Drawing.Size(59, 46);
            this.Home_Button.TabIndex = 12;
            this.Home_Button.TabStop = false;
            this.Home_Button.UpImage = null;
            this.Home_Button.Click += new System.EventHandler(this.Home_Button_Click);
            // 
            // FilterFile_Button
            // 
            this.FilterFile_Button.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.FilterFile_Button.BackControlImage = imageType3;
            this.FilterFile_Button.ButtonState = null;
            this.FilterFile_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.FilterFile_Button.DisabledImage = null;
            this.FilterFile_Button.DownImage = null;
            this.FilterFile_Button.ForeColor = System.Drawing.Color.White;
            this.FilterFile_Button.HoverImage = null;
            this.FilterFile_Button.Location = new System.Drawing.Point(266, 27);
            this.FilterFile_Button.Name = "FilterFile_Button";
            this.FilterFile_Button.NormalImage = null;
            this.FilterFile_Button.Size = new System.Drawing.Size(65, 45);
            this.FilterFile_Button.TabIndex = 13;
            this.FilterFile_Button.TabStop = false;
            this.FilterFile_Button.UpImage = null;
            this.FilterFile_Button.Click += new System.EventHandler(this.FilterFile_Button_Click);
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Location = new System.Drawing.Point(30, 231);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(101, 12);
            this.Title_Label.TabIndex = 14;
            this.Title_Label.Text = "Select Partition";
            // 
            // Close_Button
            // 
            this.Close_Button.BackColor = System.Drawing.Color.Transparent;
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.Close_Button.BackControlImage = imageType4;
            this.Close_Button.ButtonState = null;
            this.Close_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_Button.DisabledImage = null;
            this.Close_Button.DownImage = null;
            this.Close_Button.HoverImage = null;
            this.Close_Button.Location = new System.Drawing.Point(673, 15);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.NormalImage = null;
            this.Close_Button.Size = new System.Drawing.Size(59, 46);
            this.Close_Button.TabIndex = 15;
            this.Close_Button.TabStop = false;
            this.Close_Button.UpImage = null;
            this.Close_Button.Click += new System.EventHandler(this.Close_Button_Click);
            // 
            // Home_Label
            // 
            this.Home_Label.AutoSize = true;
            this.Home_Label.BackColor = System.Drawing.Color.Transparent;
            this.Home_Label.ForeColor = System.Drawing.Color.White;
            this.Home_Label.Location = new System.Drawing.Point(56, 88);
            this.Home_Label.Name = "Home_Label";
            this.Home_Label.Size = new System.Drawing.Size(29, 12);
            this.Home_Label.TabIndex = 16;
            this.Home_Label.Text = "Home";
            this.Home_Label.Click += new System.EventHandler(this.Home_Button_Click);
            // 
            // Search_Label
            // 
            this.Search_Label.AutoSize = true;
            this.Search_Label.BackColor = System.Drawing.Color.Transparent;
            this.Search_Label.ForeColor = System.Drawing.Color.White;
            this.Search_Label.Location = new System.Drawing.Point(177, 88);
            this.Search_Label.Name = "Search_Label";
            this.Search_Label.Size = new System.Drawing.Size(41, 12);
            this.Search_Label.TabIndex = 17;
            this.Search_Label.Text = "Search";
            this.Search_Label.Click += new System.EventHandler(this.Search_Button_Click);
            // 
            // FilterFile_Label
            // 
            this.FilterFile_Label.AutoSize = true;
            this.FilterFile_Label.BackColor = System.Drawing.Color.Transparent;
            this.FilterFile_Label.ForeColor = System.Drawing.Color.White;
            this.FilterFile_Label.Location = new System.Drawing.Point(273, 88);
            this.FilterFile_Label.Name = "FilterFile_Label";
            this.FilterFile_Label.Size = new System.Drawing.Size(71, 12);
            this.FilterFile_Label.TabIndex = 18;
            this.FilterFile_Label.Text = "Filter File";
            this.FilterFile_Label.Click += new System.EventHandler(this.FilterFile_Button_Click);
            // 
            // CopyRight_Label
            // 
            this.CopyRight_Label.AutoSize = true;
            this.CopyRight_Label.BackColor = System.Drawing.Color.Transparent;
            this.CopyRight_Label.ForeColor = System.Drawing.Color.White;
            this.CopyRight_Label.Location = new System.Drawing.Point(307, 402);
            this.CopyRight_Label.Name = "CopyRight_Label";
            this.CopyRight_Label.Size = new System.Drawing.Size(71, 12);
            this.CopyRight_Label.TabIndex = 19;
            this.CopyRight_Label.Text = "Filter File";
            // 
            // ChooseDrive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 507);
            this.Controls.Add(this.CopyRight_Label);
            this.Controls.Add(this.FilterFile_Label);
            this.Controls.Add(this.Search_Label);
            this.Controls.Add(this.Home_Label);
            this.Controls.Add(this.Search_Button);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.Home_Button);
            this.Controls.Add(this.Drive_Tree);
            this.Controls.Add(this.FilterFile_Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ChooseDrive";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Partition";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChooseDrive_FormClosing);
            this.Load += new System.EventHandler(this.ChooseDrive_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChooseDrive_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChooseDrive_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ChooseDrive_MouseUp);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.FilterFile_Button, 0);
            this.Controls.SetChildIndex(this.Drive_Tree, 0);
            this.Controls.SetChildIndex(this.Home_Button, 0);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.Close_Button, 0);
            this.Controls.SetChildIndex(this.Search_Button, 0);
            this.Controls.SetChildIndex(this.Home_Label, 0);
            this.Controls.SetChildIndex(this.Search_Label, 0);
            this.Controls.SetChildIndex(this.FilterFile_Label, 0);
            this.Controls.SetChildIndex(this.CopyRight_Label, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Search_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Home_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FilterFile_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private dradalor.Controls.ImageButton Search_Button;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TreeView Drive_Tree;
        private System.Windows.Forms.ImageList imageList2;
        private dradalor.Controls.ImageButton Home_Button;
        private dradalor.Controls.ImageButton FilterFile_Button;
        private dradalor.Controls.DRMLabel Title_Label;
        private dradalor.Controls.ImageButton Close_Button;
        private dradalor.Controls.DRMLabel Home_Label;
        private dradalor.Controls.DRMLabel Search_Label;
        private dradalor.Controls.DRMLabel FilterFile_Label;
        private dradalor.Controls.DRMLabel CopyRight_Label;
    }
}
