using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CustControls;

namespace brileDex.client.DataRecovery
{
    public partial class LoseFileModeForm : FormBase
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        private Timer ShowTopPanelInfo_Tick;

        private ImageList imageList1;

        private ImageList imageList2;

        private Timer timer_AddDataModifyNodeText;

        private dradalor.Controls.DRMLabel Resume_Label;

        private dradalor.Controls.DRMLabel Pause_Label;

        private dradalor.Controls.DRMLabel Stop_Label;

        private dradalor.Controls.DRMLabel Recovery_Label;

        private dradalor.Controls.DRMLabel Savecan_Label;

        private dradalor.Controls.ImageButton Resume_Button;

        private dradalor.Controls.ImageButton Pause_Button;

        private dradalor.Controls.ImageButton Stop_Button;

        private dradalor.Controls.ImageButton Recovery_Button;

        private dradalor.Controls.ImageButton SaveScan_Button;

        private dradalor.Controls.DRMLabel Back_Label;

        private dradalor.Controls.DRMLabel Home_Label;

        private dradalor.Controls.ImageButton Back_Button;

        private dradalor.Controls.ImageButton Home_Button;

        private Panel panel_progress;

        private dradalor.Controls.DRMLabel FilesFind_Label;

        public dradalor.Controls.DRMLabel File_label;

        public dradalor.Controls.DRMLabel Seconds_Left_Label;

        public dradalor.Controls.DRMLabel time_Spent_Label;

        public dradalor.Controls.DRMLabel progress_Label;

        private dradalor.Controls.DRMLabel spent_Label;

        private dradalor.Controls.DRMLabel Second_Label;

        private dradalor.Controls.DRMLabel CopyRight_Label;

        private dradalor.Controls.DRMLabel Title_Label;

        private dradalor.Controls.DRMLabel treeNodeCount_Lable;

        private dradalor.Controls.DRMLabel Total_Label;

        private dradalor.Controls.ImageButton Close_Button;

        private Panel Filter_Panel;

        private Button button2;

        private CustControls.ImageButton btn_Filter;

        private TextBox Filter_TextBox;

        private Panel Show_Panel;

        private Panel Show_FileInfo_Panel;

        private dradalor.Controls.viewControl BaseMode_View;

        private Panel Show_Top_Panel;

        private RichTextBox richTextBox1;

        public TriStateTreeView.TriStateTreeViewCtrl Path_Tree;

        private Panel ShowPreview_Panel;

        private Panel ShowPic_Panel;

        private dradalor.Controls.ImageButton Min_Button;

        private ToolTip toolTip1;

        private dradalor.Controls.DRMLabel ShowError_Label;

        private CustControls.ImageButton FileType_Button;

        private CustControls.ImageButton Path_Button;

        private CustControls.ImageButton ShowFilePreview_Button;

        private CustControls.ImageButton ShowFileDetails_Button;

        private Panel ShowPicture_panel;

        private PictureBox ShowPic_PicBox;

        public ImageProcessBar progressBar1;

        public TriStateTreeView.TriStateTreeViewCtrl FileType_Tree;

        private dradalor.Controls.viewControl RAWMode_View;

        private Timer RawMode_Tick;

        private Timer BaseMode_Tick;

        private DataGridViewCheckBoxColumn RawFileCheck;

        private DataGridViewTextBoxColumn RawFileName;

        private DataGridViewTextBoxColumn RawFileDisSize;

        private DataGridViewTextBoxColumn RawFileFilter;

        private DataGridViewTextBoxColumn RawFileTypeId;

        private DataGridViewTextBoxColumn RawFileTypeName;

        private DataGridViewTextBoxColumn RawFileParentTypeName;

        private DataGridViewTextBoxColumn RAWFILEVISSIZE;

        private DataGridViewTextBoxColumn RAWFILEParentExtensionID;

        private DataGridViewTextBoxColumn RawFileIndex;

        private DataGridViewCheckBoxColumn colIsFileType;

        private DataGridViewCheckBoxColumn colIsPath;

        private DataGridViewImageColumn colFileImage;

        private DataGridViewTextBoxColumn FILESNAME;

        private DataGridViewTextBoxColumn FILESIZE;

        private DataGridViewTextBoxColumn CREATETIME;

        private DataGridViewTextBoxColumn MODIFIEDTIME;

        private DataGridViewTextBoxColumn STATUS;

        private DataGridViewTextBoxColumn FILEPATH;

        private DataGridViewTextBoxColumn FILEEXTENSION;

        private DataGridViewTextBoxColumn FILEEXTENSIONID;

        private DataGridViewTextBoxColumn FILESVISPATH;

        private DataGridViewTextBoxColumn FILEVISSIZE;

        private DataGridViewTextBoxColumn FILEINDEX;

        private DataGridViewTextBoxColumn FILEPARENTEXTENSIONID;

        private DataGridViewTextBoxColumn FileFactSize;

        private DataGridViewTextBoxColumn colBaseFileFilter;

        private PictureBox ShowSoft_PicBox;

        private bool isSearchFinish;

        public MainForm objForm;

        public ChooseDrive objChooseDrive;

        private Bitmap btUnrecovery;

        private Bitmap btCanReCovery;

        private Bitmap btMayBeReCovery;

        private bool isCreateLoseFolder;

        private bool isCreateLoseFolderChild;

        private bool isCreateLoseFolderChildPath;

        public int diskPartIndex = 0;

        private int itemInfoIndex;

        private ulong itemInfoSize;

        private int SpendTime;

        private DataTable dtBaseModeFileInfo = null;

        private DataTable dtRAWModeFileInfo = null;

        private DataTable dtTempRawMode = null;

        private TreeNode NodeFileTypeParent = null;

        public TreeNode NodePathParent = null;

        public PublicUntility.SeachMode_Enum searchType;

        private Dictionary<string, List<DataRow>> listSource;

        private Point mouseOffset;

        private bool isMouseDown;

        private global::System.IO.MemoryStream ms;

        private bool sortDescending;

        private DataRow rowFileInfo = null;

        private bool isClickBox = false;
    }
}
