/*
 * Shows a borderless dialog where the user picks which supported file types a recovery scan looks
 * for, and saves the choice in static ParamLists fields. The constructor calls ShowFileType, which
 * reads each supported entry from the native library, passes it to LoadFilterFileTree to group
 * extensions under one category node per filter type, then reapplies the unchecked set saved in
 * DicCheckFilterNode. OK writes the checked extensions, the unchecked nodes and
 * isSearchAllFileType back to ParamLists. The isClickBox flag, set by OK and Cancel, decides
 * whether FormClosing asks to quit the program. Left-button drags on the form move it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CustControls;
using PublicUntility;
using dradalor.Controls;
using FaceOption = FaceManager.FaceOption;
using TriStateTreeView;
using static PublicUntility.ffPlayer;

namespace brileDex.client.DataRecovery
{
    public class ChooseFileType : FormBase
    {
        SeachMode_Enum SearchType;
        public ChooseFileType()
        {
            // InitializeComponent must run first, because the later calls work on the controls it
            // creates and configures.
            InitializeComponent();
            FaceOption.LoadFaceForFormBase(this);
            // The controls are reparented onto pic_main so they draw on its surface and its
            // transparent background shows through.
            SetControlParent();
            // The icon handle is taken from the running executable's path and wrapped as this
            // window's icon.
            this.Icon = System.Drawing.Icon.FromHandle(PublicUntility.ParamLists.ExtractIcon(0, System.Windows.Forms.Application.ExecutablePath, 0));
            // The tree is filled here in the constructor, so it is complete before Load fires and
            // before the form is first shown.
            ShowFileType();
        }

        /// <summary>
        /// Every control moved here was added to the form's own Controls in InitializeComponent;
        /// pic_main itself is not created there, only configured.
        /// </summary>
        private void SetControlParent()
        {
            this.Title_Label.Parent = this.pic_main;
            this.FilterFile_Label.Parent = pic_main;
            this.FilterFile_TreeView.Parent = pic_main;
            this.Selected_Button.Parent = pic_main;
            this.UnSelect_Button.Parent = pic_main;
            this.OK_Button.Parent = pic_main;
            this.Cancel_Button.Parent = pic_main;
        }

        #region 窗体移动
        /// <summary>
        /// Holds the negated client coordinates of the left-button press point; it is valid only
        /// while isMouseDown is true.
        /// </summary>
        private Point mouseOffset;
        private bool isMouseDown = false;
        /// <summary>
        /// The new location is the screen cursor plus the stored offset. For example, a press at
        /// client (30, 10) stores (-30, -10); when the cursor reaches screen (500, 300) the form
        /// moves to (470, 290).
        /// </summary>
        private void ChooseFileType_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        /// <summary>
        /// Only a left-button release ends the drag, matching MouseDown, which only starts it on
        /// the left button.
        /// </summary>
        private void ChooseFileType_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        private void ChooseFileType_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The offset is stored negated, so adding it to the screen cursor position keeps
                // the grab point under the cursor while this borderless form is dragged.
                mouseOffset = new Point(-e.X, -e.Y);
                isMouseDown = true;
            }
        }
        #endregion

        private void ChooseFileType_Load(object sender, EventArgs e)
        {
         
        }
        /// <summary>
        /// 加载支持恢复的文件类型，并把上次未选中的类型还原为未选中状态
        /// </summary>
        private void ShowFileType()
        {
            
            // The native call gives the number of supported entries. If it returns zero or less,
            // no tree nodes are built, but the restore loop below still runs over an empty tree.
            int recoveryfileFilterCount = ffPlayer.NativeMethods.doremisDrcoveryGetSupportFileCount();
            if (recoveryfileFilterCount > 0)
            {
                for (int i = 0; i < recoveryfileFilterCount; i++)
                {
                    IntPtr pFileFilter = IntPtr.Zero;
                    // Each entry is fetched into a block of unmanaged memory the size of
                    // Recovery_Filterfileoption, copied into a managed struct, and freed before
                    // the tree is touched.
                    int nHdrs = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Recovery_Filterfileoption));
                    // The block is exactly the marshalled size of the struct, and FreeHGlobal
                    // below releases it on each pass, so one block exists at a time.
                    pFileFilter = System.Runtime.InteropServices.Marshal.AllocHGlobal(nHdrs);
                    ffPlayer.NativeMethods.doremisDrcoveryGetSupportFileInfo(pFileFilter, i);
                    Recovery_Filterfileoption FileFilterInfo = (Recovery_Filterfileoption)System.Runtime.InteropServices.Marshal.PtrToStructure(pFileFilter, typeof(Recovery_Filterfileoption));
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pFileFilter);
                    // The native filter_Type is cast to int and used both as the category key and
                    // as the base for the icon index.
                    LoadFilterFileTree((int)FileFilterInfo.filter_Type, FileFilterInfo.itemId, FileFilterInfo.extension);
                }
            }
            // DicCheckFilterNode holds the children left unchecked at the last OK. Matching is by
            // node text only, so two categories holding the same extension text would both be
            // unchecked.
            foreach (TreeNode t in PublicUntility.ParamLists.DicCheckFilterNode.Values)
            {
                foreach (TreeNode temp in this.FilterFile_TreeView.Nodes)
                {
                    foreach (TreeNode node in temp.Nodes)
                    {
                        if (t.Text == node.Text)
                        {
                            // The state is set to Checked before unchecking, so
                            // SetTreeNodeCheckBoxChecked has a change to apply to the node.
                            FilterFile_TreeView.SetNodeState(node, CheckBoxState.Checked);
                            FilterFile_TreeView.SetTreeNodeCheckBoxChecked(node, CheckBoxState.UnChecked);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 加载树型结构数据,同类型的文件放在一类中
        /// </summary>
        /// <param name="filterType">文件类型</param>
        /// <param name="itemId">文件顺序ID</param>
        /// <param name="itemExtension">文件扩展名</param>
        private void LoadFilterFileTree(int filterType, int itemId, string itemExtension)
        {
            TreeNode node = null;
            bool bIsFind = false;
            // A category node's Tag is compared as a string with filterType, so a child extension
            // with the same filterType joins the category node that already exists.
            foreach (TreeNode t in this.FilterFile_TreeView.Nodes)
            {
                if (t.Tag.ToString() == filterType.ToString())
                {
                    node = t;
                    bIsFind = true;
                    break;
                }
            }
            if (!bIsFind)
            {
                string fileGroup = PublicUntility.ParamLists.GetFileGroupByFileType(filterType);
                // The node text is built from three parts separated by "|": the group label, then
                // filterType twice. Child nodes below use the extension, filterType and itemId
                // instead.
                node = FilterFile_TreeView.AddTreeNode(FilterFile_TreeView.Nodes, "", fileGroup + "|" + filterType.ToString() + "|" + (filterType), filterType, true);
            }
            // Child icon index is filterType + 7; imageList2 keeps category icons at 0..6 and
            // their child icons at 7..13, so each category's child image sits seven slots after
            // its own icon.
            FilterFile_TreeView.AddTreeNode(node.Nodes, "", itemExtension + "|" + (filterType) + "|" + itemId, filterType + 7, true);
        }

        /// <summary>
        /// Only top-level category nodes are passed; any change to their children is left to
        /// SetTreeNodeCheckBoxChecked in the tri-state control.
        /// </summary>
        private void Selected_Button_Click(object sender, EventArgs e)
        {
            foreach (TreeNode tn in this.FilterFile_TreeView.Nodes)
            {
                FilterFile_TreeView.SetTreeNodeCheckBoxChecked(tn, CheckBoxState.Checked);
            }

        }
        
        private void OK_Button_Click(object sender, EventArgs e)
        {
            // dicCheck gets the text of each checked extension, while dicUnSelect keeps the
            // unchecked TreeNode objects themselves, which ShowFileType later matches by Text.
            Dictionary<int, string> dicCheck = new Dictionary<int, string>();
            Dictionary<int, TreeNode> dicUnSelect = new Dictionary<int, TreeNode>();
            int selectFileCount = 0;
            // Counts every child node; top-level category nodes are never counted, so with 3
            // categories holding 4, 2 and 5 extensions the total is 11.
            int sumFileCount = 0;
            // Only two levels are walked: categories and their direct children.
            for (int i = 0; i < this.FilterFile_TreeView.Nodes.Count; i++)
            {
                TreeNode node = this.FilterFile_TreeView.Nodes[i];
                for (int j = 0; j < node.Nodes.Count; j++)
                {
                    if (node.Nodes[j].Checked)
                    {
                        // Keys run 0,1,2… over the checked children only, so dicCheck stays dense.
                        // For example, with 5 children of which 2 and 4 are checked, the keys are
                        // 0 and 1.
                        dicCheck.Add(selectFileCount, node.Nodes[j].Text);
                        selectFileCount = selectFileCount + 1;
                    }
                    else
                    {
                        // Keyed by the running index over all children, so the keys in dicUnSelect
                        // skip the checked positions. In the same example the keys are 0, 2 and 4.
                        dicUnSelect.Add(sumFileCount, node.Nodes[j]);
                    }
                    sumFileCount = sumFileCount + 1;
                }
            }
            // When every child is checked, nothing is stored per type; the saved lists are cleared
            // and isSearchAllFileType is set instead. On reopening, an empty DicCheckFilterNode
            // leaves every node in the state the tree first gives it.
            if (selectFileCount == sumFileCount)//表面恢复所有格式进行查找
            {
                dicCheck.Clear();
                PublicUntility.ParamLists.DicCheckFilterFileExtension.Clear();
                PublicUntility.ParamLists.DicCheckFilterNode.Clear();
                PublicUntility.ParamLists.isSearchAllFileType = true;
            }
            else
            {
                // With nothing checked the dialog stays open: the tree and its state dictionary
                // are rebuilt from the native list, which brings back the choices saved at the
                // last OK.
                if (selectFileCount == 0)
                {
                    MsgBox.Show("Error", "\r\n\r\n\r\n\r\nPlease select a file type!", 8);
                    this.FilterFile_TreeView.Nodes.Clear();
                    // The control's node state dictionary is cleared together with the nodes, so
                    // the rebuild by ShowFileType starts with no entries left from the removed
                    // nodes.
                    this.FilterFile_TreeView._NodeStateDict.Clear();
                    this.ShowFileType();
                    return;
                }
                else
                {
                    // The old dictionaries are cleared and then replaced with the new ones;
                    // anything that still holds a reference to the old instances will see them
                    // empty.
                    if (PublicUntility.ParamLists.DicCheckFilterFileExtension != null)
                    {
                        PublicUntility.ParamLists.DicCheckFilterFileExtension.Clear();
                        PublicUntility.ParamLists.DicCheckFilterNode.Clear();
                    }
                    // The stored dictionaries now refer to nodes of this form's tree, so those
                    // TreeNode objects stay reachable after the form closes.
                    PublicUntility.ParamLists.DicCheckFilterFileExtension = dicCheck;
                    PublicUntility.ParamLists.DicCheckFilterNode = dicUnSelect;
                    PublicUntility.ParamLists.isSearchAllFileType = false;
                }
            }
            // OK and Cancel both set this flag first; without it, FormClosing would take this as a
            // close from elsewhere and ask whether to quit.
            this.isClickBox = true;
            this.Close();
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            // Cancel leaves every ParamLists value as it was before the dialog opened.
            this.isClickBox = true;
            this.Close();
        }

        private void FilterFile_TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Child nodes and category nodes take different selected images, so the clicked node
            // shows the icon set that matches its level.
            if (e.Node.Parent != null)
            {
                // Mirrors the icon rule used when nodes are built: a child takes its parent's
                // category Tag plus 7, a top-level node takes its own Tag.
                e.Node.SelectedImageIndex = Convert.ToInt32(e.Node.Parent.Tag.ToString()) + 7;
            }
            else
            {
                e.Node.SelectedImageIndex = Convert.ToInt32(e.Node.Tag.ToString());
            }
            FilterFile_TreeView.SelectedNode = e.Node;
        }

        /// <summary>
        /// Every click raised through myClick is let through.
        /// </summary>
        private void FilterFile_TreeView_myClick(TriStateTreeView.New_EventArgs e)
        {
            e.IsCanClick = true;
        }


        /// <summary>
        /// Mirrors Selected_Button_Click with UnChecked, again passing only the category nodes.
        /// </summary>
        private void UnSelect_Button_Click(object sender, EventArgs e)
        {
            foreach (TreeNode tn in this.FilterFile_TreeView.Nodes)
            {
                FilterFile_TreeView.SetTreeNodeCheckBoxChecked(tn, CheckBoxState.UnChecked);
            }
        }
        /// <summary>
        /// Starts false and is only set, never reset; once OK or Cancel sets it, no later close
        /// asks for confirmation.
        /// </summary>
        private bool isClickBox = false;
        private void ChooseFileType_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close from any other source asks the user. Yes ends the whole process; No sets
            // e.Cancel so the dialog stays open.
            if (!isClickBox)
            {
                if (MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nDo you want to quit the program?", 9))
                {
                    // Ends the whole process with exit code 0, not just this dialog.
                    System.Environment.Exit(0);
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the two ImageLists, so they are disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The container is disposed only on an explicit Dispose call, not from a finalizer path
        /// where disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call at the end moves a control to index 0, so the last one called,
        /// FilterFile_Label, ends in front and pic_main ends behind the other controls. The tree
        /// draws its icons from imageList2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            dradalor.Controls.ImageButton.ImageType okImageType = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType cancelImageType = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType unSelectImageType = new dradalor.Controls.ImageButton.ImageType();
            dradalor.Controls.ImageButton.ImageType selectedImageType = new dradalor.Controls.ImageButton.ImageType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseFileType));
            this.OK_Button = new dradalor.Controls.ImageButton();
            this.Cancel_Button = new dradalor.Controls.ImageButton();
            this.UnSelect_Button = new dradalor.Controls.ImageButton();
            this.Selected_Button = new dradalor.Controls.ImageButton();
            this.FilterFile_TreeView = new TriStateTreeView.TriStateTreeViewCtrl();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.FilterFile_Label = new dradalor.Controls.DRMLabel();
            this.Title_Label = new dradalor.Controls.DRMLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OK_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnSelect_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Selected_Button)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.BackColor = System.Drawing.Color.Transparent;
            this.pic_main.Size = new System.Drawing.Size(250, 63);
            // 
            // OK_Button
            // 
            this.OK_Button.BackColor = System.Drawing.Color.Transparent;
            okImageType.DisableImage = null;
            okImageType.DownImage = null;
            okImageType.HoverImage = null;
            okImageType.NormalImage = null;
            okImageType.UpImage = null;
            this.OK_Button.BackControlImage = okImageType;
            this.OK_Button.ButtonState = null;
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OK_Button.DisabledImage = null;
            this.OK_Button.DownImage = null;
            this.OK_Button.ForeColor = System.Drawing.Color.White;
            this.OK_Button.HoverImage = null;
            this.OK_Button.Location = new System.Drawing.Point(204, 450);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.NormalImage = null;
            this.OK_Button.Size = new System.Drawing.Size(100, 50);
            this.OK_Button.TabIndex = 24;
            this.OK_Button.TabStop = false;
            this.OK_Button.Text = "OK";
            this.OK_Button.UpImage = null;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.BackColor = System.Drawing.Color.Transparent;
            cancelImageType.DisableImage = null;
            cancelImageType.DownImage = null;
            cancelImageType.HoverImage = null;
            cancelImageType.NormalImage = null;
            cancelImageType.UpImage = null;
            this.Cancel_Button.BackControlImage = cancelImageType;
            this.Cancel_Button.ButtonState = null;
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Cancel_Button.DisabledImage = null;
            this.Cancel_Button.DownImage = null;
            this.Cancel_Button.ForeColor = System.Drawing.Color.White;
            this.Cancel_Button.HoverImage = null;
            this.Cancel_Button.Location = new System.Drawing.Point(74, 450);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.NormalImage = null;
            this.Cancel_Button.Size = new System.Drawing.Size(100, 50);
            this.Cancel_Button.TabIndex = 23;
            this.Cancel_Button.TabStop = false;
            this.Cancel_Button.Text = "Cancel";
            this.Cancel_Button.UpImage = null;
            this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
            // 
            // UnSelect_Button
            // 
            this.UnSelect_Button.BackColor = System.Drawing.Color.Transparent;
            unSelectImageType.DisableImage = null;
            unSelectImageType.DownImage = null;
            unSelectImageType.HoverImage = null;
            unSelectImageType.NormalImage = null;
            unSelectImageType.UpImage = null;
            this.UnSelect_Button.BackControlImage = unSelectImageType;
            this.UnSelect_Button.ButtonState = null;
            this.UnSelect_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.UnSelect_Button.DisabledImage = null;
            this.UnSelect_Button.DownImage = null;
            this.UnSelect_Button.ForeColor = System.Drawing.Color.White;
            this.UnSelect_Button.HoverImage = null;
            this.UnSelect_Button.Location = new System.Drawing.Point(171, 399);
            this.UnSelect_Button.Name = "UnSelect_Button";
            this.UnSelect_Button.NormalImage = null;
            this.UnSelect_Button.Size = new System.Drawing.Size(100, 35);
            this.UnSelect_Button.TabIndex = 22;
            this.UnSelect_Button.TabStop = false;
            this.UnSelect_Button.Text = "Unselect All";
            this.UnSelect_Button.UpImage = null;
            this.UnSelect_Button.Click += new System.EventHandler(this.UnSelect_Button_Click);
            // 
            // Selected_Button
            // 
            this.Selected_Button.BackColor = System.Drawing.Color.Transparent;
            selectedImageType.DisableImage = null;
            selectedImageType.DownImage = null;
            selectedImageType.HoverImage = null;
            selectedImageType.NormalImage = null;
            selectedImageType.UpImage = null;
            this.Selected_Button.BackControlImage = selectedImageType;
            this.Selected_Button.ButtonState = null;
            this.Selected_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Selected_Button.DisabledImage = null;
            this.Selected_Button.DownImage = null;
            this.Selected_Button.ForeColor = System.Drawing.Color.White;
            this.Selected_Button.HoverImage = null;
            this.Selected_Button.Location = new System.Drawing.Point(39, 399);
            this.Selected_Button.Name = "Selected_Button";
            this.Selected_Button.NormalImage = null;
            this.Selected_Button.Size = new System.Drawing.Size(100, 35);
            this.Selected_Button.TabIndex = 21;
            this.Selected_Button.TabStop = false;
            this.Selected_Button.Text = "Select All";
            this.Selected_Button.UpImage = null;
            this.Selected_Button.Click += new System.EventHandler(this.Selected_Button_Click);
            // 
            // FilterFile_TreeView
            // 
            this.FilterFile_TreeView.CheckBoxes = true;
            this.FilterFile_TreeView.ImageIndex = 0;
            this.FilterFile_TreeView.ImageList = this.imageList2;
            this.FilterFile_TreeView.Location = new System.Drawing.Point(29, 129);
            this.FilterFile_TreeView.Name = "FilterFile_TreeView";
            this.FilterFile_TreeView.SelectedImageIndex = 0;
            this.FilterFile_TreeView.Size = new System.Drawing.Size(321, 264);
            this.FilterFile_TreeView.TabIndex = 20;
            this.FilterFile_TreeView.TreeNodeFileCount = 1;
            this.FilterFile_TreeView.myClick += new TriStateTreeView.TriStateTreeView.NewClick(this.FilterFile_TreeView_myClick);
            this.FilterFile_TreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.FilterFile_TreeView_NodeMouseClick);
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
            // FilterFile_Label
            // 
            this.FilterFile_Label.AutoSize = true;
            this.FilterFile_Label.BackColor = System.Drawing.Color.Transparent;
            this.FilterFile_Label.ForeColor = System.Drawing.Color.White;
            this.FilterFile_Label.Location = new System.Drawing.Point(37, 81);
            this.FilterFile_Label.Name = "FilterFile_Label";
            this.FilterFile_Label.Size = new System.Drawing.Size(311, 36);
            this.FilterFile_Label.TabIndex = 19;
            this.FilterFile_Label.Text = "This list contains all file types for optional use \r\nwhen scanning your hard drive.\r\n\r\n";
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Location = new System.Drawing.Point(356, 210);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(59, 12);
            this.Title_Label.TabIndex = 25;
            this.Title_Label.Text = "File Type";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "computer.png");
            this.imageList1.Images.SetKeyName(1, "Hard-Disk-icon.png");
            // 
            // ChooseFileType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 512);
            this.Controls.Add(this.FilterFile_Label);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Cancel_Button);
            this.Controls.Add(this.UnSelect_Button);
            this.Controls.Add(this.Selected_Button);
            this.Controls.Add(this.FilterFile_TreeView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ChooseFileType";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ChooseFileType";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChooseFileType_FormClosing);
            this.Load += new System.EventHandler(this.ChooseFileType_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChooseFileType_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChooseFileType_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ChooseFileType_MouseUp);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.FilterFile_TreeView, 0);
            this.Controls.SetChildIndex(this.Selected_Button, 0);
            this.Controls.SetChildIndex(this.UnSelect_Button, 0);
            this.Controls.SetChildIndex(this.Cancel_Button, 0);
            this.Controls.SetChildIndex(this.OK_Button, 0);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.FilterFile_Label, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OK_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnSelect_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Selected_Button)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private dradalor.Controls.ImageButton OK_Button;
        private dradalor.Controls.ImageButton Cancel_Button;
        private dradalor.Controls.ImageButton UnSelect_Button;
        private dradalor.Controls.ImageButton Selected_Button;
        /// <summary>
        /// Holds two levels, category nodes at the top and extension nodes beneath them;
        /// OK_Button_Click and ShowFileType both rely on this depth.
        /// </summary>
        private TriStateTreeView.TriStateTreeViewCtrl FilterFile_TreeView;
        private dradalor.Controls.DRMLabel FilterFile_Label;
        private dradalor.Controls.DRMLabel Title_Label;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// The fourteen key names set in InitializeComponent are in the same order as the category
        /// and child icon slots used by LoadFilterFileTree and the click handler.
        /// </summary>
        private System.Windows.Forms.ImageList imageList2;

        #endregion

    }
}
