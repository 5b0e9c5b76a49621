using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustControls;

namespace brileDex.client.DataRecovery
{
    public partial class LoseFileModeForm : FormBase
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoseFileModeForm));
            dradalor.Controls.ImageButton.ImageType imageType1 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType2 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType3 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType4 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType5 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType6 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType7 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType8 = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType imageType9 = new dradalor.Controls.ImageButton.ImageType();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.ShowTopPanelInfo_Tick = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer_AddDataModifyNodeText = new System.Windows.Forms.Timer(this.components);
            this.Resume_Label = new dradalor.Controls.DRMLabel();
            this.Pause_Label = new dradalor.Controls.DRMLabel();
            this.Stop_Label = new dradalor.Controls.DRMLabel();
            this.Recovery_Label = new dradalor.Controls.DRMLabel();
            this.Savecan_Label = new dradalor.Controls.DRMLabel();
            this.Back_Label = new dradalor.Controls.DRMLabel();
            this.Home_Label = new dradalor.Controls.DRMLabel();
            this.panel_progress = new System.Windows.Forms.Panel();
            this.progressBar1 = new CustControls.ImageProcessBar();
            this.FilesFind_Label = new dradalor.Controls.DRMLabel();
            this.File_label = new dradalor.Controls.DRMLabel();
            this.Seconds_Left_Label = new dradalor.Controls.DRMLabel();
            this.time_Spent_Label = new dradalor.Controls.DRMLabel();
            this.progress_Label = new dradalor.Controls.DRMLabel();
            this.spent_Label = new dradalor.Controls.DRMLabel();
            this.Second_Label = new dradalor.Controls.DRMLabel();
            this.CopyRight_Label = new dradalor.Controls.DRMLabel();
            this.Title_Label = new dradalor.Controls.DRMLabel();
            this.treeNodeCount_Lable = new dradalor.Controls.DRMLabel();
            this.Total_Label = new dradalor.Controls.DRMLabel();
            this.Filter_Panel = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_Filter = new CustControls.ImageButton();
            this.Filter_TextBox = new System.Windows.Forms.TextBox();
            this.Show_Panel = new System.Windows.Forms.Panel();
            this.Show_FileInfo_Panel = new System.Windows.Forms.Panel();
            this.RAWMode_View = new dradalor.Controls.viewControl();
            this.RawFileCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RawFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RawFileDisSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RawFileFilter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RawFileTypeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RawFileTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RawFileParentTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RAWFILEVISSIZE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RAWFILEParentExtensionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RawFileIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BaseMode_View = new dradalor.Controls.viewControl();
            this.colIsFileType = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIsPath = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFileImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.FILESNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILESIZE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CREATETIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MODIFIEDTIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STATUS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILEPATH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILEEXTENSION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILEEXTENSIONID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILESVISPATH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILEVISSIZE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILEINDEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FILEPARENTEXTENSIONID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileFactSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBaseFileFilter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Show_Top_Panel = new System.Windows.Forms.Panel();
            this.ShowPreview_Panel = new System.Windows.Forms.Panel();
            this.ShowPicture_panel = new System.Windows.Forms.Panel();
            this.ShowPic_PicBox = new System.Windows.Forms.PictureBox();
            this.ShowPic_Panel = new System.Windows.Forms.Panel();
            this.ShowError_Label = new dradalor.Controls.DRMLabel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ShowFilePreview_Button = new CustControls.ImageButton();
            this.ShowFileDetails_Button = new CustControls.ImageButton();
            this.FileType_Button = new CustControls.ImageButton();
            this.Path_Button = new CustControls.ImageButton();
            this.Min_Button = new dradalor.Controls.ImageButton();
            this.Path_Tree = new TriStateTreeView.TriStateTreeViewCtrl();
            this.Resume_Button = new dradalor.Controls.ImageButton();
            this.Pause_Button = new dradalor.Controls.ImageButton();
            this.Stop_Button = new dradalor.Controls.ImageButton();
            this.Recovery_Button = new dradalor.Controls.ImageButton();
            this.SaveScan_Button = new dradalor.Controls.ImageButton();
            this.Back_Button = new dradalor.Controls.ImageButton();
            this.Home_Button = new dradalor.Controls.ImageButton();
            this.Close_Button = new dradalor.Controls.ImageButton();
            this.FileType_Tree = new TriStateTreeView.TriStateTreeViewCtrl();
            this.RawMode_Tick = new System.Windows.Forms.Timer(this.components);
            this.BaseMode_Tick = new System.Windows.Forms.Timer(this.components);
            this.ShowSoft_PicBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            this.panel_progress.SuspendLayout();
            this.Filter_Panel.SuspendLayout();
            this.Show_Panel.SuspendLayout();
            this.Show_FileInfo_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RAWMode_View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaseMode_View)).BeginInit();
            this.Show_Top_Panel.SuspendLayout();
            this.ShowPreview_Panel.SuspendLayout();
            this.ShowPicture_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShowPic_PicBox)).BeginInit();
            this.ShowPic_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Min_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resume_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Recovery_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveScan_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Home_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowSoft_PicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.BackColor = System.Drawing.Color.Transparent;
            this.pic_main.Size = new System.Drawing.Size(33, 83);
            // 
            // btn_min
            // 
            this.btn_min.Size = new System.Drawing.Size(117, 38);
            // 
            // btn_close
            // 
            this.btn_close.Size = new System.Drawing.Size(117, 38);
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
            // ShowTopPanelInfo_Tick
            // 
            this.ShowTopPanelInfo_Tick.Interval = 250;
            this.ShowTopPanelInfo_Tick.Tick += new System.EventHandler(this.ShowTopPanelInfo_Tick_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "DiskPic.png");
            this.imageList1.Images.SetKeyName(1, "FolderPic.png");
            // 
            // timer_AddDataModifyNodeText
            // 
            this.timer_AddDataModifyNodeText.Interval = 5000;
            this.timer_AddDataModifyNodeText.Tick += new System.EventHandler(this.timer_AddDataModifyNodeText_Tick);
            // 
            // Resume_Label
            // 
            this.Resume_Label.BackColor = System.Drawing.Color.Transparent;
            this.Resume_Label.ForeColor = System.Drawing.Color.White;
            this.Resume_Label.Location = new System.Drawing.Point(726, 90);
            this.Resume_Label.Name = "Resume_Label";
            this.Resume_Label.Size = new System.Drawing.Size(46, 15);
            this.Resume_Label.TabIndex = 77;
            this.Resume_Label.Text = "Resume";
            this.Resume_Label.Click += new System.EventHandler(this.Resume_Button_Click);
            // 
            // Pause_Label
            // 
            this.Pause_Label.BackColor = System.Drawing.Color.Transparent;
            this.Pause_Label.ForeColor = System.Drawing.Color.White;
            this.Pause_Label.Location = new System.Drawing.Point(615, 90);
            this.Pause_Label.Name = "Pause_Label";
            this.Pause_Label.Size = new System.Drawing.Size(36, 15);
            this.Pause_Label.TabIndex = 76;
            this.Pause_Label.Text = "Pause";
            this.Pause_Label.Click += new System.EventHandler(this.Pause_Button_Click);
            // 
            // Stop_Label
            // 
            this.Stop_Label.BackColor = System.Drawing.Color.Transparent;
            this.Stop_Label.ForeColor = System.Drawing.Color.White;
            this.Stop_Label.Location = new System.Drawing.Point(504, 90);
            this.Stop_Label.Name = "Stop_Label";
            this.Stop_Label.Size = new System.Drawing.Size(27, 15);
            this.Stop_Label.TabIndex = 75;
            this.Stop_Label.Text = "Stop";
            this.Stop_Label.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // Recovery_Label
            // 
            this.Recovery_Label.BackColor = System.Drawing.Color.Transparent;
            this.Recovery_Label.ForeColor = System.Drawing.Color.White;
            this.Recovery_Label.Location = new System.Drawing.Point(402, 90);
            this.Recovery_Label.Name = "Recovery_Label";
            this.Recovery_Label.Size = new System.Drawing.Size(52, 15);
            this.Recovery_Label.TabIndex = 72;
            this.Recovery_Label.Text = "Recovery";
            this.Recovery_Label.Click += new System.EventHandler(this.Recovery_Button_Click);
            // 
            // Savecan_Label
            // 
            this.Savecan_Label.BackColor = System.Drawing.Color.Transparent;
            this.Savecan_Label.ForeColor = System.Drawing.Color.White;
            this.Savecan_Label.Location = new System.Drawing.Point(285, 90);
            this.Savecan_Label.Name = "Savecan_Label";
            this.Savecan_Label.Size = new System.Drawing.Size(59, 15);
            this.Savecan_Label.TabIndex = 74;
            this.Savecan_Label.Text = "Save Scan";
            this.Savecan_Label.Click += new System.EventHandler(this.SaveScan_Button_Click);
            // 
            // Back_Label
            // 
            this.Back_Label.BackColor = System.Drawing.Color.Transparent;
            this.Back_Label.ForeColor = System.Drawing.Color.White;
            this.Back_Label.Location = new System.Drawing.Point(167, 90);
            this.Back_Label.Name = "Back_Label";
            this.Back_Label.Size = new System.Drawing.Size(29, 15);
            this.Back_Label.TabIndex = 73;
            this.Back_Label.Text = "Back";
            this.Back_Label.Click += new System.EventHandler(this.Back_Button_Click);
            // 
            // Home_Label
            // 
            this.Home_Label.BackColor = System.Drawing.Color.Transparent;
            this.Home_Label.ForeColor = System.Drawing.Color.White;
            this.Home_Label.Location = new System.Drawing.Point(58, 90);
            this.Home_Label.Name = "Home_Label";
            this.Home_Label.Size = new System.Drawing.Size(34, 15);
            this.Home_Label.TabIndex = 71;
            this.Home_Label.Text = "Home";
            this.Home_Label.Click += new System.EventHandler(this.Home_Button_Click);
            // 
            // panel_progress
            // 
            this.panel_progress.BackColor = System.Drawing.Color.Transparent;
            this.panel_progress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_progress.Controls.Add(this.progressBar1);
            this.panel_progress.Controls.Add(this.FilesFind_Label);
            this.panel_progress.Controls.Add(this.File_label);
            this.panel_progress.Controls.Add(this.Seconds_Left_Label);
            this.panel_progress.Controls.Add(this.time_Spent_Label);
            this.panel_progress.Controls.Add(this.progress_Label);
            this.panel_progress.Controls.Add(this.spent_Label);
            this.panel_progress.Controls.Add(this.Second_Label);
            this.panel_progress.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_progress.Location = new System.Drawing.Point(0, 0);
            this.panel_progress.Name = "panel_progress";
            this.panel_progress.Size = new System.Drawing.Size(633, 102);
            this.panel_progress.TabIndex = 58;
            // 
            // progressBar1
            // 
            this.progressBar1.AlwayChangeValue = false;
            this.progressBar1.AlwayShowProgressBtn = false;
            this.progressBar1.BackColor = System.Drawing.Color.Transparent;
            this.progressBar1.CanChangeProgressByMouse = true;
            this.progressBar1.ElementOffset_h = 6;
            this.progressBar1.ForeColor = System.Drawing.Color.Yellow;
            this.progressBar1.ForeImage = null;
            this.progressBar1.IsMouseDown = false;
            this.progressBar1.IsMouseEnter = false;
            this.progressBar1.IsMouseEnterForBtn = false;
            this.progressBar1.Location = new System.Drawing.Point(55, 16);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.ProgressBackImage = null;
            this.progressBar1.ProgressHeight = 0;
            this.progressBar1.ProgressWidth = 275;
            this.progressBar1.ShowProgressBtn = true;
            this.progressBar1.Size = new System.Drawing.Size(287, 13);
            this.progressBar1.TabIndex = 13;
            this.progressBar1.ValueBtnColor = System.Drawing.Color.Transparent;
            this.progressBar1.ValueBtnImages = null;
            // 
            // FilesFind_Label
            // 
            this.FilesFind_Label.BackColor = System.Drawing.Color.Transparent;
            this.FilesFind_Label.Location = new System.Drawing.Point(4, 51);
            this.FilesFind_Label.Name = "FilesFind_Label";
            this.FilesFind_Label.Size = new System.Drawing.Size(56, 15);
            this.FilesFind_Label.TabIndex = 6;
            this.FilesFind_Label.Text = "Files Find:";
            // 
            // File_label
            // 
            this.File_label.BackColor = System.Drawing.Color.Transparent;
            this.File_label.Location = new System.Drawing.Point(81, 51);
            this.File_label.Name = "File_label";
            this.File_label.Size = new System.Drawing.Size(10, 15);
            this.File_label.TabIndex = 7;
            this.File_label.Text = "0";
            // 
            // Seconds_Left_Label
            // 
            this.Seconds_Left_Label.BackColor = System.Drawing.Color.Transparent;
            this.Seconds_Left_Label.Location = new System.Drawing.Point(349, 52);
            this.Seconds_Left_Label.Name = "Seconds_Left_Label";
            this.Seconds_Left_Label.Size = new System.Drawing.Size(48, 15);
            this.Seconds_Left_Label.TabIndex = 12;
            this.Seconds_Left_Label.Text = "00:12:13";
            // 
            // time_Spent_Label
            // 
            this.time_Spent_Label.BackColor = System.Drawing.Color.Transparent;
            this.time_Spent_Label.Location = new System.Drawing.Point(261, 51);
            this.time_Spent_Label.Name = "time_Spent_Label";
            this.time_Spent_Label.Size = new System.Drawing.Size(35, 15);
            this.time_Spent_Label.TabIndex = 10;
            this.time_Spent_Label.Text = "label2";
            // 
            // progress_Label
            // 
            this.progress_Label.BackColor = System.Drawing.Color.Transparent;
            this.progress_Label.Location = new System.Drawing.Point(519, 16);
            this.progress_Label.Name = "progress_Label";
            this.progress_Label.Size = new System.Drawing.Size(0, 13);
            this.progress_Label.TabIndex = 5;
            // 
            // spent_Label
            // 
            this.spent_Label.BackColor = System.Drawing.Color.Transparent;
            this.spent_Label.Location = new System.Drawing.Point(184, 51);
            this.spent_Label.Name = "spent_Label";
            this.spent_Label.Size = new System.Drawing.Size(65, 15);
            this.spent_Label.TabIndex = 9;
            this.spent_Label.Text = "Time Spent:";
            // 
            // Second_Label
            // 
            this.Second_Label.BackColor = System.Drawing.Color.Transparent;
            this.Second_Label.Location = new System.Drawing.Point(407, 51);
            this.Second_Label.Name = "Second_Label";
            this.Second_Label.Size = new System.Drawing.Size(73, 15);
            this.Second_Label.TabIndex = 11;
            this.Second_Label.Text = "Seconds Left:";
            // 
            // CopyRight_Label
            // 
            this.CopyRight_Label.BackColor = System.Drawing.Color.Transparent;
            this.CopyRight_Label.ForeColor = System.Drawing.Color.White;
            this.CopyRight_Label.Location = new System.Drawing.Point(449, 636);
            this.CopyRight_Label.Name = "CopyRight_Label";
            this.CopyRight_Label.Size = new System.Drawing.Size(0, 13);
            this.CopyRight_Label.TabIndex = 80;
            // 
            // Title_Label
            // 
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Location = new System.Drawing.Point(353, 137);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(73, 15);
            this.Title_Label.TabIndex = 79;
            this.Title_Label.Text = "File Recovery";
            // 
            // treeNodeCount_Lable
            // 
            this.treeNodeCount_Lable.BackColor = System.Drawing.Color.Transparent;
            this.treeNodeCount_Lable.Location = new System.Drawing.Point(352, 636);
            this.treeNodeCount_Lable.Name = "treeNodeCount_Lable";
            this.treeNodeCount_Lable.Size = new System.Drawing.Size(0, 13);
            this.treeNodeCount_Lable.TabIndex = 61;
            // 
            // Total_Label
            // 
            this.Total_Label.BackColor = System.Drawing.Color.Transparent;
            this.Total_Label.Location = new System.Drawing.Point(25, 636);
            this.Total_Label.Name = "Total_Label";
            this.Total_Label.Size = new System.Drawing.Size(0, 13);
            this.Total_Label.TabIndex = 60;
            // 
            // Filter_Panel
            // 
            this.Filter_Panel.Controls.Add(this.button2);
            this.Filter_Panel.Controls.Add(this.btn_Filter);
            this.Filter_Panel.Controls.Add(this.Filter_TextBox);
            this.Filter_Panel.Location = new System.Drawing.Point(300, 294);
            this.Filter_Panel.Name = "Filter_Panel";
            this.Filter_Panel.Size = new System.Drawing.Size(26, 24);
            this.Filter_Panel.TabIndex = 59;
            this.Filter_Panel.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(536, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 36);
            this.button2.TabIndex = 15;
            this.button2.Text = "过滤功能待定";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // btn_Filter
            // 
            this.btn_Filter.BackColor = System.Drawing.Color.LightPink;
            this.btn_Filter.Location = new System.Drawing.Point(484, 20);
            this.btn_Filter.Name = "btn_Filter";
            this.btn_Filter.Size = new System.Drawing.Size(45, 36);
            this.btn_Filter.TabIndex = 14;
            // 
            // Filter_TextBox
            // 
            this.Filter_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Filter_TextBox.Location = new System.Drawing.Point(12, 34);
            this.Filter_TextBox.Name = "Filter_TextBox";
            this.Filter_TextBox.Size = new System.Drawing.Size(455, 13);
            this.Filter_TextBox.TabIndex = 13;
            // 
            // Show_Panel
            // 
            this.Show_Panel.Controls.Add(this.Show_FileInfo_Panel);
            this.Show_Panel.Controls.Add(this.Show_Top_Panel);
            this.Show_Panel.Location = new System.Drawing.Point(349, 216);
            this.Show_Panel.Name = "Show_Panel";
            this.Show_Panel.Size = new System.Drawing.Size(633, 408);
            this.Show_Panel.TabIndex = 57;
            // 
            // Show_FileInfo_Panel
            // 
            this.Show_FileInfo_Panel.Controls.Add(this.RAWMode_View);
            this.Show_FileInfo_Panel.Controls.Add(this.BaseMode_View);
            this.Show_FileInfo_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Show_FileInfo_Panel.Location = new System.Drawing.Point(0, 155);
            this.Show_FileInfo_Panel.Name = "Show_FileInfo_Panel";
            this.Show_FileInfo_Panel.Size = new System.Drawing.Size(633, 253);
            this.Show_FileInfo_Panel.TabIndex = 1;
            // 
            // RAWMode_View
            // 
            this.RAWMode_View.AllowUserToAddRows = false;
            this.RAWMode_View.AllowUserToDeleteRows = false;
            this.RAWMode_View.AllowUserToOrderColumns = true;
            this.RAWMode_View.AllowUserToResizeRows = false;
            this.RAWMode_View.BackgroundColor = System.Drawing.Color.White;
            this.RAWMode_View.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RAWMode_View.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.RAWMode_View.ColumnHeaderColor1 = System.Drawing.Color.White;
            this.RAWMode_View.ColumnHeaderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.RAWMode_View.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.RAWMode_View.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RawFileCheck,
            this.RawFileName,
            this.RawFileDisSize,
            this.RawFileFilter,
            this.RawFileTypeId,
            this.RawFileTypeName,
            this.RawFileParentTypeName,
            this.RAWFILEVISSIZE,
            this.RAWFILEParentExtensionID,
            this.RawFileIndex});
            this.RAWMode_View.ColunmHeaderheigh = 23;
            this.RAWMode_View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RAWMode_View.GridColor = System.Drawing.Color.White;
            this.RAWMode_View.Location = new System.Drawing.Point(0, 0);
            this.RAWMode_View.MultiSelect = false;
            this.RAWMode_View.Name = "RAWMode_View";
            this.RAWMode_View.PrimaryRowcolor1 = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.RAWMode_View.PrimaryRowcolor2 = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.RAWMode_View.RowHeadersVisible = false;
            this.RAWMode_View.RowTemplate.Height = 23;
            this.RAWMode_View.SecondaryLength = 2;
            this.RAWMode_View.SecondaryRowColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            this.RAWMode_View.SecondaryRowColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            this.RAWMode_View.SelectedRowColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.RAWMode_View.SelectedRowColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.RAWMode_View.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.RAWMode_View.Size = new System.Drawing.Size(633, 253);
            this.RAWMode_View.TabIndex = 17;
            this.RAWMode_View.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ModeView_CellClick);
            this.RAWMode_View.CurrentCellDirtyStateChanged += new System.EventHandler(this.ModeView_CurrentCellDirtyStateChanged);
            // 
            // RawFileCheck
            // 
            this.RawFileCheck.DataPropertyName = "CHECK";
            this.RawFileCheck.FalseValue = "False";
            this.RawFileCheck.Frozen = true;
            this.RawFileCheck.HeaderText = "";
            this.RawFileCheck.Name = "RawFileCheck";
            this.RawFileCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RawFileCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RawFileCheck.TrueValue = "True";
            this.RawFileCheck.Width = 20;
            // 
            // RawFileName
            // 
            this.RawFileName.DataPropertyName = "FILESNAME";
            this.RawFileName.HeaderText = "File Name";
            this.RawFileName.Name = "RawFileName";
            this.RawFileName.ReadOnly = true;
            this.RawFileName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RawFileName.Width = 400;
            // 
            // RawFileDisSize
            // 
            this.RawFileDisSize.DataPropertyName = "FILEDISSIZE";
            this.RawFileDisSize.HeaderText = "File Size";
            this.RawFileDisSize.Name = "RawFileDisSize";
            this.RawFileDisSize.ReadOnly = true;
            this.RawFileDisSize.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RawFileDisSize.Width = 157;
            // 
            // RawFileFilter
            // 
            this.RawFileFilter.DataPropertyName = "FILEFILTER";
            this.RawFileFilter.HeaderText = "";
            this.RawFileFilter.Name = "RawFileFilter";
            this.RawFileFilter.ReadOnly = true;
            this.RawFileFilter.Visible = false;
            // 
            // RawFileTypeId
            // 
            this.RawFileTypeId.DataPropertyName = "FILETYPEID";
            this.RawFileTypeId.HeaderText = "";
            this.RawFileTypeId.Name = "RawFileTypeId";
            this.RawFileTypeId.ReadOnly = true;
            this.RawFileTypeId.Visible = false;
            // 
            // RawFileTypeName
            // 
            this.RawFileTypeName.DataPropertyName = "FILETYPENAME";
            this.RawFileTypeName.HeaderText = "";
            this.RawFileTypeName.Name = "RawFileTypeName";
            this.RawFileTypeName.ReadOnly = true;
            this.RawFileTypeName.Visible = false;
            // 
            // RawFileParentTypeName
            // 
            this.RawFileParentTypeName.DataPropertyName = "FILEPARENTTYPENAME";
            this.RawFileParentTypeName.HeaderText = "";
            this.RawFileParentTypeName.Name = "RawFileParentTypeName";
            this.RawFileParentTypeName.Visible = false;
            // 
            // RAWFILEVISSIZE
            // 
            this.RAWFILEVISSIZE.DataPropertyName = "FILEVISSIZE";
            this.RAWFILEVISSIZE.HeaderText = "";
            this.RAWFILEVISSIZE.Name = "RAWFILEVISSIZE";
            this.RAWFILEVISSIZE.Visible = false;
            // 
            // RAWFILEParentExtensionID
            // 
            this.RAWFILEParentExtensionID.DataPropertyName = "FILEPARENTEXTENSIONID";
            this.RAWFILEParentExtensionID.HeaderText = "";
            this.RAWFILEParentExtensionID.Name = "RAWFILEParentExtensionID";
            this.RAWFILEParentExtensionID.Visible = false;
            // 
            // RawFileIndex
            // 
            this.RawFileIndex.DataPropertyName = "FILEINDEX";
            this.RawFileIndex.HeaderText = "";
            this.RawFileIndex.Name = "RawFileIndex";
            this.RawFileIndex.Visible = false;
            // 
            // BaseMode_View
            // 
            this.BaseMode_View.AllowUserToAddRows = false;
            this.BaseMode_View.AllowUserToDeleteRows = false;
            this.BaseMode_View.AllowUserToResizeColumns = false;
            this.BaseMode_View.AllowUserToResizeRows = false;
            this.BaseMode_View.BackgroundColor = System.Drawing.Color.White;
            this.BaseMode_View.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BaseMode_View.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.BaseMode_View.ColumnHeaderColor1 = System.Drawing.Color.White;
            this.BaseMode_View.ColumnHeaderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BaseMode_View.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.BaseMode_View.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIsFileType,
            this.colIsPath,
            this.colFileImage,
            this.FILESNAME,
            this.FILESIZE,
            this.CREATETIME,
            this.MODIFIEDTIME,
            this.STATUS,
            this.FILEPATH,
            this.FILEEXTENSION,
            this.FILEEXTENSIONID,
            this.FILESVISPATH,
            this.FILEVISSIZE,
            this.FILEINDEX,
            this.FILEPARENTEXTENSIONID,
            this.FileFactSize,
            this.colBaseFileFilter});
            this.BaseMode_View.ColunmHeaderheigh = 23;
            this.BaseMode_View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BaseMode_View.GridColor = System.Drawing.Color.White;
            this.BaseMode_View.Location = new System.Drawing.Point(0, 0);
            this.BaseMode_View.MultiSelect = false;
            this.BaseMode_View.Name = "BaseMode_View";
            this.BaseMode_View.PrimaryRowcolor1 = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.BaseMode_View.PrimaryRowcolor2 = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.BaseMode_View.RowHeadersVisible = false;
            this.BaseMode_View.RowTemplate.Height = 23;
            this.BaseMode_View.SecondaryLength = 2;
            this.BaseMode_View.SecondaryRowColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            this.BaseMode_View.SecondaryRowColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            this.BaseMode_View.SelectedRowColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.BaseMode_View.SelectedRowColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.BaseMode_View.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BaseMode_View.Size = new System.Drawing.Size(633, 253);
            this.BaseMode_View.TabIndex = 16;
            this.BaseMode_View.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ModeView_CellClick);
            this.BaseMode_View.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ModeView_ColumnHeaderMouseClick);
            this.BaseMode_View.CurrentCellDirtyStateChanged += new System.EventHandler(this.ModeView_CurrentCellDirtyStateChanged);
            // 
            // colIsFileType
            // 
            this.colIsFileType.DataPropertyName = "FILEISFILETYPE";
            this.colIsFileType.FalseValue = "False";
            this.colIsFileType.HeaderText = "";
            this.colIsFileType.Name = "colIsFileType";
            this.colIsFileType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colIsFileType.TrueValue = "True";
            this.colIsFileType.Width = 20;
            // 
            // colIsPath
            // 
            this.colIsPath.DataPropertyName = "FILEISPATH";
            this.colIsPath.FalseValue = "False";
            this.colIsPath.HeaderText = "";
            this.colIsPath.Name = "colIsPath";
            this.colIsPath.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colIsPath.TrueValue = "True";
            this.colIsPath.Visible = false;
            this.colIsPath.Width = 20;
            // 
            // colFileImage
            // 
            this.colFileImage.DataPropertyName = "FILEIMAGE";
            this.colFileImage.HeaderText = "";
            this.colFileImage.Name = "colFileImage";
            this.colFileImage.ReadOnly = true;
            this.colFileImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFileImage.Width = 20;
            // 
            // FILESNAME
            // 
            this.FILESNAME.DataPropertyName = "FILESNAME";
            this.FILESNAME.HeaderText = "File Name";
            this.FILESNAME.Name = "FILESNAME";
            this.FILESNAME.ReadOnly = true;
            this.FILESNAME.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FILESNAME.Width = 280;
            // 
            // FILESIZE
            // 
            this.FILESIZE.DataPropertyName = "FILESIZE";
            this.FILESIZE.HeaderText = "File Size";
            this.FILESIZE.Name = "FILESIZE";
            this.FILESIZE.ReadOnly = true;
            this.FILESIZE.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CREATETIME
            // 
            this.CREATETIME.DataPropertyName = "CREATETIME";
            this.CREATETIME.HeaderText = "Create Time";
            this.CREATETIME.Name = "CREATETIME";
            this.CREATETIME.ReadOnly = true;
            this.CREATETIME.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CREATETIME.Width = 158;
            // 
            // MODIFIEDTIME
            // 
            this.MODIFIEDTIME.DataPropertyName = "MODIFIEDTIME";
            this.MODIFIEDTIME.HeaderText = "Modified Time";
            this.MODIFIEDTIME.Name = "MODIFIEDTIME";
            this.MODIFIEDTIME.ReadOnly = true;
            this.MODIFIEDTIME.Visible = false;
            // 
            // STATUS
            // 
            this.STATUS.DataPropertyName = "STATUS";
            this.STATUS.HeaderText = "Status";
            this.STATUS.Name = "STATUS";
            this.STATUS.ReadOnly = true;
            this.STATUS.Visible = false;
            this.STATUS.Width = 60;
            // 
            // FILEPATH
            // 
            this.FILEPATH.DataPropertyName = "FILESPATH";
            this.FILEPATH.HeaderText = "File Path";
            this.FILEPATH.Name = "FILEPATH";
            this.FILEPATH.ReadOnly = true;
            this.FILEPATH.Visible = false;
            this.FILEPATH.Width = 103;
            // 
            // FILEEXTENSION
            // 
            this.FILEEXTENSION.DataPropertyName = "FILEEXTENSION";
            this.FILEEXTENSION.HeaderText = "";
            this.FILEEXTENSION.Name = "FILEEXTENSION";
            this.FILEEXTENSION.ReadOnly = true;
            this.FILEEXTENSION.Visible = false;
            // 
            // FILEEXTENSIONID
            // 
            this.FILEEXTENSIONID.DataPropertyName = "FILEEXTENSIONID";
            this.FILEEXTENSIONID.HeaderText = "";
            this.FILEEXTENSIONID.Name = "FILEEXTENSIONID";
            this.FILEEXTENSIONID.ReadOnly = true;
            this.FILEEXTENSIONID.Visible = false;
            // 
            // FILESVISPATH
            // 
            this.FILESVISPATH.DataPropertyName = "FILESVISPATH";
            this.FILESVISPATH.HeaderText = "";
            this.FILESVISPATH.Name = "FILESVISPATH";
            this.FILESVISPATH.ReadOnly = true;
            this.FILESVISPATH.Visible = false;
            // 
            // FILEVISSIZE
            // 
            this.FILEVISSIZE.DataPropertyName = "FILEVISSIZE";
            this.FILEVISSIZE.HeaderText = "";
            this.FILEVISSIZE.Name = "FILEVISSIZE";
            this.FILEVISSIZE.ReadOnly = true;
            this.FILEVISSIZE.Visible = false;
            // 
            // FILEINDEX
            // 
            this.FILEINDEX.DataPropertyName = "FILEINDEX";
            this.FILEINDEX.HeaderText = "";
            this.FILEINDEX.Name = "FILEINDEX";
            this.FILEINDEX.Visible = false;
            // 
            // FILEPARENTEXTENSIONID
            // 
            this.FILEPARENTEXTENSIONID.DataPropertyName = "FILEPARENTEXTENSIONID";
            this.FILEPARENTEXTENSIONID.HeaderText = "";
            this.FILEPARENTEXTENSIONID.Name = "FILEPARENTEXTENSIONID";
            this.FILEPARENTEXTENSIONID.ReadOnly = true;
            this.FILEPARENTEXTENSIONID.Visible = false;
            // 
            // FileFactSize
            // 
            this.FileFactSize.DataPropertyName = "FILEFACTSIZE";
            this.FileFactSize.HeaderText = "";
            this.FileFactSize.Name = "FileFactSize";
            this.FileFactSize.ReadOnly = true;
            this.FileFactSize.Visible = false;
            // 
            // colBaseFileFilter
            // 
            this.colBaseFileFilter.DataPropertyName = "FILEFILTER";
            this.colBaseFileFilter.HeaderText = "";
            this.colBaseFileFilter.Name = "colBaseFileFilter";
            this.colBaseFileFilter.Visible = false;
            // 
            // Show_Top_Panel
            // 
            this.Show_Top_Panel.Controls.Add(this.ShowPreview_Panel);
            this.Show_Top_Panel.Controls.Add(this.panel_progress);
            this.Show_Top_Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Show_Top_Panel.Location = new System.Drawing.Point(0, 0);
            this.Show_Top_Panel.Name = "Show_Top_Panel";
            this.Show_Top_Panel.Size = new System.Drawing.Size(633, 155);
            this.Show_Top_Panel.TabIndex = 0;
            // 
            // ShowPreview_Panel
            // 
            this.ShowPreview_Panel.Controls.Add(this.ShowPicture_panel);
            this.ShowPreview_Panel.Controls.Add(this.ShowPic_Panel);
            this.ShowPreview_Panel.Controls.Add(this.richTextBox1);
            this.ShowPreview_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowPreview_Panel.Location = new System.Drawing.Point(0, 102);
            this.ShowPreview_Panel.Name = "ShowPreview_Panel";
            this.ShowPreview_Panel.Size = new System.Drawing.Size(633, 53);
            this.ShowPreview_Panel.TabIndex = 0;
            // 
            // ShowPicture_panel
            // 
            this.ShowPicture_panel.AutoScroll = true;
            this.ShowPicture_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.ShowPicture_panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShowPicture_panel.Controls.Add(this.ShowPic_PicBox);
            this.ShowPicture_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowPicture_panel.Location = new System.Drawing.Point(157, 0);
            this.ShowPicture_panel.Name = "ShowPicture_panel";
            this.ShowPicture_panel.Size = new System.Drawing.Size(267, 53);
            this.ShowPicture_panel.TabIndex = 4;
            // 
            // ShowPic_PicBox
            // 
            this.ShowPic_PicBox.BackColor = System.Drawing.Color.Black;
            this.ShowPic_PicBox.Location = new System.Drawing.Point(6, 18);
            this.ShowPic_PicBox.Name = "ShowPic_PicBox";
            this.ShowPic_PicBox.Size = new System.Drawing.Size(267, 53);
            this.ShowPic_PicBox.TabIndex = 5;
            this.ShowPic_PicBox.TabStop = false;
            // 
            // ShowPic_Panel
            // 
            this.ShowPic_Panel.Controls.Add(this.ShowError_Label);
            this.ShowPic_Panel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ShowPic_Panel.Location = new System.Drawing.Point(424, 0);
            this.ShowPic_Panel.Name = "ShowPic_Panel";
            this.ShowPic_Panel.Size = new System.Drawing.Size(209, 53);
            this.ShowPic_Panel.TabIndex = 3;
            // 
            // ShowError_Label
            // 
            this.ShowError_Label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ShowError_Label.Location = new System.Drawing.Point(27, 18);
            this.ShowError_Label.Name = "ShowError_Label";
            this.ShowError_Label.Size = new System.Drawing.Size(273, 29);
            this.ShowError_Label.TabIndex = 0;
            this.ShowError_Label.Text = "Select a folder on the left and click the file in the list to \r\npreview.";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(157, 53);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "";
            // 
            // ShowFilePreview_Button
            // 
            this.ShowFilePreview_Button.BackColor = System.Drawing.Color.Transparent;
            this.ShowFilePreview_Button.Location = new System.Drawing.Point(700, 155);
            this.ShowFilePreview_Button.Name = "ShowFilePreview_Button";
            this.ShowFilePreview_Button.Size = new System.Drawing.Size(117, 38);
            this.ShowFilePreview_Button.TabIndex = 84;
            this.toolTip1.SetToolTip(this.ShowFilePreview_Button, "Show preview model");
            this.ShowFilePreview_Button.Click += new System.EventHandler(this.ShowFilePreview_Button_Click);
            // 
            // ShowFileDetails_Button
            // 
            this.ShowFileDetails_Button.BackColor = System.Drawing.Color.Transparent;
            this.ShowFileDetails_Button.Location = new System.Drawing.Point(824, 155);
            this.ShowFileDetails_Button.Name = "ShowFileDetails_Button";
            this.ShowFileDetails_Button.Size = new System.Drawing.Size(117, 38);
            this.ShowFileDetails_Button.TabIndex = 85;
            this.toolTip1.SetToolTip(this.ShowFileDetails_Button, "Show list model");
            this.ShowFileDetails_Button.Click += new System.EventHandler(this.ShowFileDetails_Button_Click);
            // 
            // FileType_Button
            // 
            this.FileType_Button.BackColor = System.Drawing.Color.LightPink;
            this.FileType_Button.Location = new System.Drawing.Point(39, 166);
            this.FileType_Button.Name = "FileType_Button";
            this.FileType_Button.Size = new System.Drawing.Size(98, 54);
            this.FileType_Button.TabIndex = 82;
            this.FileType_Button.Click += new System.EventHandler(this.FileType_Button_Click);
            // 
            // Path_Button
            // 
            this.Path_Button.BackColor = System.Drawing.Color.LightPink;
            this.Path_Button.Location = new System.Drawing.Point(144, 166);
            this.Path_Button.Name = "Path_Button";
            this.Path_Button.Size = new System.Drawing.Size(117, 54);
            this.Path_Button.TabIndex = 83;
            this.Path_Button.Click += new System.EventHandler(this.Path_Button_Click);
            // 
            // Min_Button
            // 
            this.Min_Button.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.Min_Button.BackControlImage = imageType1;
            this.Min_Button.ButtonState = null;
            this.Min_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Min_Button.DisabledImage = null;
            this.Min_Button.DownImage = null;
            this.Min_Button.HoverImage = null;
            this.Min_Button.Location = new System.Drawing.Point(914, 13);
            this.Min_Button.Name = "Min_Button";
            this.Min_Button.NormalImage = null;
            this.Min_Button.Size = new System.Drawing.Size(31, 27);
            this.Min_Button.TabIndex = 81;
            this.Min_Button.TabStop = false;
            this.Min_Button.UpImage = null;
            this.Min_Button.Click += new System.EventHandler(this.Min_Button_Click);
            this.Min_Button.Resize += new System.EventHandler(this.Min_Button_Resize);
            // 
            // Path_Tree
            // 
            this.Path_Tree.CheckBoxes = true;
            this.Path_Tree.ImageIndex = 0;
            this.Path_Tree.ImageList = this.imageList1;
            this.Path_Tree.Location = new System.Drawing.Point(122, 237);
            this.Path_Tree.Name = "Path_Tree";
            this.Path_Tree.SelectedImageIndex = 0;
            this.Path_Tree.Size = new System.Drawing.Size(175, 366);
            this.Path_Tree.TabIndex = 0;
            this.Path_Tree.TreeNodeFileCount = 1;
            this.Path_Tree.CheckBoxStateChanged += new System.EventHandler<TriStateTreeView.CheckBoxStateChangedEventArgs>(this.Path_Tree_CheckBoxStateChanged);
            this.Path_Tree.myClick += new TriStateTreeView.TriStateTreeView.NewClick(this.Path_Tree_myClick);
            this.Path_Tree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.Tree_BeforeSelect);
            this.Path_Tree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.Path_Tree_NodeMouseClick);
            this.Path_Tree.Leave += new System.EventHandler(this.Tree_Leave);
            // 
            // Resume_Button
            // 
            this.Resume_Button.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Resume_Button.BackControlImage = imageType2;
            this.Resume_Button.ButtonState = null;
            this.Resume_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Resume_Button.DisabledImage = null;
            this.Resume_Button.DownImage = null;
            this.Resume_Button.HoverImage = null;
            this.Resume_Button.Location = new System.Drawing.Point(698, 25);
            this.Resume_Button.Name = "Resume_Button";
            this.Resume_Button.NormalImage = null;
            this.Resume_Button.Size = new System.Drawing.Size(100, 54);
            this.Resume_Button.TabIndex = 70;
            this.Resume_Button.TabStop = false;
            this.Resume_Button.UpImage = null;
            this.Resume_Button.Click += new System.EventHandler(this.Resume_Button_Click);
            // 
            // Pause_Button
            // 
            this.Pause_Button.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Pause_Button.BackControlImage = imageType3;
            this.Pause_Button.ButtonState = null;
            this.Pause_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Pause_Button.DisabledImage = null;
            this.Pause_Button.DownImage = null;
            this.Pause_Button.HoverImage = null;
            this.Pause_Button.Location = new System.Drawing.Point(591, 25);
            this.Pause_Button.Name = "Pause_Button";
            this.Pause_Button.NormalImage = null;
            this.Pause_Button.Size = new System.Drawing.Size(100, 54);
            this.Pause_Button.TabIndex = 69;
            this.Pause_Button.TabStop = false;
            this.Pause_Button.UpImage = null;
            this.Pause_Button.Click += new System.EventHandler(this.Pause_Button_Click);
            // 
            // Stop_Button
            // 
            this.Stop_Button.BackColor = System.Drawing.Color.Transparent;
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.Stop_Button.BackControlImage = imageType4;
            this.Stop_Button.ButtonState = null;
            this.Stop_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Stop_Button.DisabledImage = null;
            this.Stop_Button.DownImage = null;
            this.Stop_Button.HoverImage = null;
            this.Stop_Button.Location = new System.Drawing.Point(485, 25);
            this.Stop_Button.Name = "Stop_Button";
            this.Stop_Button.NormalImage = null;
            this.Stop_Button.Size = new System.Drawing.Size(100, 54);
            this.Stop_Button.TabIndex = 68;
            this.Stop_Button.TabStop = false;
            this.Stop_Button.UpImage = null;
            this.Stop_Button.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // Recovery_Button
            // 
            this.Recovery_Button.BackColor = System.Drawing.Color.Transparent;
            imageType5.DisableImage = null;
            imageType5.DownImage = null;
            imageType5.HoverImage = null;
            imageType5.NormalImage = null;
            imageType5.UpImage = null;
            this.Recovery_Button.BackControlImage = imageType5;
            this.Recovery_Button.ButtonState = null;
            this.Recovery_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Recovery_Button.DisabledImage = null;
            this.Recovery_Button.DownImage = null;
            this.Recovery_Button.HoverImage = null;
            this.Recovery_Button.Location = new System.Drawing.Point(368, 25);
            this.Recovery_Button.Name = "Recovery_Button";
            this.Recovery_Button.NormalImage = null;
            this.Recovery_Button.Size = new System.Drawing.Size(100, 54);
            this.Recovery_Button.TabIndex = 65;
            this.Recovery_Button.TabStop = false;
            this.Recovery_Button.UpImage = null;
            this.Recovery_Button.Click += new System.EventHandler(this.Recovery_Button_Click);
            // 
            // SaveScan_Button
            // 
            this.SaveScan_Button.BackColor = System.Drawing.Color.Transparent;
            imageType6.DisableImage = null;
            imageType6.DownImage = null;
            imageType6.HoverImage = null;
            imageType6.NormalImage = null;
            imageType6.UpImage = null;
            this.SaveScan_Button.BackControlImage = imageType6;
            this.SaveScan_Button.ButtonState = null;
            this.SaveScan_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SaveScan_Button.DisabledImage = null;
            this.SaveScan_Button.DownImage = null;
            this.SaveScan_Button.HoverImage = null;
            this.SaveScan_Button.Location = new System.Drawing.Point(262, 25);
            this.SaveScan_Button.Name = "SaveScan_Button";
            this.SaveScan_Button.NormalImage = null;
            this.SaveScan_Button.Size = new System.Drawing.Size(100, 54);
            this.SaveScan_Button.TabIndex = 64;
            this.SaveScan_Button.TabStop = false;
            this.SaveScan_Button.UpImage = null;
            this.SaveScan_Button.Click += new System.EventHandler(this.SaveScan_Button_Click);
            // 
            // Back_Button
            // 
            this.Back_Button.BackColor = System.Drawing.Color.Transparent;
            imageType7.DisableImage = null;
            imageType7.DownImage = null;
            imageType7.HoverImage = null;
            imageType7.NormalImage = null;
            imageType7.UpImage = null;
            this.Back_Button.BackControlImage = imageType7;
            this.Back_Button.ButtonState = null;
            this.Back_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Back_Button.DisabledImage = null;
            this.Back_Button.DownImage = null;
            this.Back_Button.HoverImage = null;
            this.Back_Button.Location = new System.Drawing.Point(155, 25);
            this.Back_Button.Name = "Back_Button";
            this.Back_Button.NormalImage = null;
            this.Back_Button.Size = new System.Drawing.Size(100, 54);
            this.Back_Button.TabIndex = 63;
            this.Back_Button.TabStop = false;
            this.Back_Button.UpImage = null;
            this.Back_Button.Click += new System.EventHandler(this.Back_Button_Click);
            // 
            // Home_Button
            // 
            this.Home_Button.BackColor = System.Drawing.Color.Transparent;
            imageType8.DisableImage = null;
            imageType8.DownImage = null;
            imageType8.HoverImage = null;
            imageType8.NormalImage = null;
            imageType8.UpImage = null;
            this.Home_Button.BackControlImage = imageType8;
            this.Home_Button.ButtonState = null;
            this.Home_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Home_Button.DisabledImage = null;
            this.Home_Button.DownImage = null;
            this.Home_Button.HoverImage = null;
            this.Home_Button.Location = new System.Drawing.Point(39, 29);
            this.Home_Button.Name = "Home_Button";
            this.Home_Button.NormalImage = null;
            this.Home_Button.Size = new System.Drawing.Size(100, 54);
            this.Home_Button.TabIndex = 62;
            this.Home_Button.TabStop = false;
            this.Home_Button.UpImage = null;
            this.Home_Button.Click += new System.EventHandler(this.Home_Button_Click);
            // 
            // Close_Button
            // 
            this.Close_Button.BackColor = System.Drawing.Color.Transparent;
            imageType9.DisableImage = null;
            imageType9.DownImage = null;
            imageType9.HoverImage = null;
            imageType9.NormalImage = null;
            imageType9.UpImage = null;
            this.Close_Button.BackControlImage = imageType9;
            this.Close_Button.ButtonState = null;
            this.Close_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_Button.DisabledImage = null;
            this.Close_Button.DownImage = null;
            this.Close_Button.HoverImage = null;
            this.Close_Button.Location = new System.Drawing.Point(951, 13);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.NormalImage = null;
            this.Close_Button.Size = new System.Drawing.Size(31, 27);
            this.Close_Button.TabIndex = 78;
            this.Close_Button.TabStop = false;
            this.Close_Button.UpImage = null;
            this.Close_Button.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FileType_Tree
            // 
            this.FileType_Tree.CheckBoxes = true;
            this.FileType_Tree.ImageIndex = 0;
            this.FileType_Tree.ImageList = this.imageList2;
            this.FileType_Tree.Location = new System.Drawing.Point(21, 237);
            this.FileType_Tree.Name = "FileType_Tree";
            this.FileType_Tree.SelectedImageIndex = 0;
            this.FileType_Tree.Size = new System.Drawing.Size(175, 366);
            this.FileType_Tree.TabIndex = 86;
            this.FileType_Tree.TreeNodeFileCount = 1;
            this.FileType_Tree.CheckBoxStateChanged += new System.EventHandler<TriStateTreeView.CheckBoxStateChangedEventArgs>(this.FileType_Tree_CheckBoxStateChanged);
            this.FileType_Tree.myClick += new TriStateTreeView.TriStateTreeView.NewClick(this.FileType_Tree_myClick);
            this.FileType_Tree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.Tree_BeforeSelect);
            this.FileType_Tree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.FileType_Tree_NodeMouseClick);
            this.FileType_Tree.Leave += new System.EventHandler(this.Tree_Leave);
            // 
            // RawMode_Tick
            // 
            this.RawMode_Tick.Interval = 1000;
            this.RawMode_Tick.Tick += new System.EventHandler(this.RawMode_Tick_Tick);
            // 
            // BaseMode_Tick
            // 
            this.BaseMode_Tick.Interval = 1000;
            this.BaseMode_Tick.Tick += new System.EventHandler(this.BaseMode_Tick_Tick);
            // 
            // ShowSoft_PicBox
            // 
            this.ShowSoft_PicBox.BackColor = System.Drawing.Color.Transparent;
            this.ShowSoft_PicBox.Location = new System.Drawing.Point(535, 178);
            this.ShowSoft_PicBox.Name = "ShowSoft_PicBox";
            this.ShowSoft_PicBox.Size = new System.Drawing.Size(16, 14);
            this.ShowSoft_PicBox.TabIndex = 87;
            this.ShowSoft_PicBox.TabStop = false;
            // 
            // LoseFileModeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1003, 661);
            this.Controls.Add(this.ShowSoft_PicBox);
            this.Controls.Add(this.FileType_Tree);
            this.Controls.Add(this.ShowFileDetails_Button);
            this.Controls.Add(this.ShowFilePreview_Button);
            this.Controls.Add(this.Path_Button);
            this.Controls.Add(this.FileType_Button);
            this.Controls.Add(this.Min_Button);
            this.Controls.Add(this.Path_Tree);
            this.Controls.Add(this.Resume_Label);
            this.Controls.Add(this.Pause_Label);
            this.Controls.Add(this.Stop_Label);
            this.Controls.Add(this.Recovery_Label);
            this.Controls.Add(this.Savecan_Label);
            this.Controls.Add(this.Resume_Button);
            this.Controls.Add(this.Pause_Button);
            this.Controls.Add(this.Stop_Button);
            this.Controls.Add(this.Recovery_Button);
            this.Controls.Add(this.SaveScan_Button);
            this.Controls.Add(this.Back_Label);
            this.Controls.Add(this.Home_Label);
            this.Controls.Add(this.Back_Button);
            this.Controls.Add(this.Home_Button);
            this.Controls.Add(this.CopyRight_Label);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.treeNodeCount_Lable);
            this.Controls.Add(this.Total_Label);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.Filter_Panel);
            this.Controls.Add(this.Show_Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LoseFileModeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "6";
            this.Text = "File Recovery";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoseFileModeForm_FormClosing);
            this.Load += new System.EventHandler(this.LoseFileMode_Load);
            this.Shown += new System.EventHandler(this.LoseFileMode_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoseFileModeForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LoseFileModeForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LoseFileModeForm_MouseUp);
            this.Controls.SetChildIndex(this.Show_Panel, 0);
            this.Controls.SetChildIndex(this.Filter_Panel, 0);
            this.Controls.SetChildIndex(this.Close_Button, 0);
            this.Controls.SetChildIndex(this.Total_Label, 0);
            this.Controls.SetChildIndex(this.treeNodeCount_Lable, 0);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.CopyRight_Label, 0);
            this.Controls.SetChildIndex(this.Home_Button, 0);
            this.Controls.SetChildIndex(this.Back_Button, 0);
            this.Controls.SetChildIndex(this.Home_Label, 0);
            this.Controls.SetChildIndex(this.Back_Label, 0);
            this.Controls.SetChildIndex(this.SaveScan_Button, 0);
            this.Controls.SetChildIndex(this.Recovery_Button, 0);
            this.Controls.SetChildIndex(this.Stop_Button, 0);
            this.Controls.SetChildIndex(this.Pause_Button, 0);
            this.Controls.SetChildIndex(this.Resume_Button, 0);
            this.Controls.SetChildIndex(this.Savecan_Label, 0);
            this.Controls.SetChildIndex(this.Recovery_Label, 0);
            this.Controls.SetChildIndex(this.Stop_Label, 0);
            this.Controls.SetChildIndex(this.Pause_Label, 0);
            this.Controls.SetChildIndex(this.Resume_Label, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.Path_Tree, 0);
            this.Controls.SetChildIndex(this.Min_Button, 0);
            this.Controls.SetChildIndex(this.FileType_Button, 0);
            this.Controls.SetChildIndex(this.Path_Button, 0);
            this.Controls.SetChildIndex(this.ShowFilePreview_Button, 0);
            this.Controls.SetChildIndex(this.ShowFileDetails_Button, 0);
            this.Controls.SetChildIndex(this.FileType_Tree, 0);
            this.Controls.SetChildIndex(this.ShowSoft_PicBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            this.panel_progress.ResumeLayout(false);
            this.Filter_Panel.ResumeLayout(false);
            this.Filter_Panel.PerformLayout();
            this.Show_Panel.ResumeLayout(false);
            this.Show_FileInfo_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RAWMode_View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaseMode_View)).EndInit();
            this.Show_Top_Panel.ResumeLayout(false);
            this.ShowPreview_Panel.ResumeLayout(false);
            this.ShowPicture_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ShowPic_PicBox)).EndInit();
            this.ShowPic_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Min_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Resume_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Recovery_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveScan_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Home_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowSoft_PicBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
