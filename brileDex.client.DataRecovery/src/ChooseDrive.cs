/*
 * Lets the user pick a partition, or a device backup in iTunes mode, and starts a recovery scan on
 * it through native engine calls. On load, the search mode given to the constructor decides how
 * the tree is filled: iTunes backups, every partition of every disk, or the partitions of disk 0
 * only. A mouse click on a child node stores its index in diskPartIndex. Search_Button_Click
 * passes that index to the engine, together with the disk index in RAW_MODE, then opens either the
 * iTunes result form or the lost-file form and hides this one. Home and Close set isClickBox so
 * the closing handler skips its quit prompt, and the borderless form is dragged by its own mouse
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using dradalor.Controls;
using CustControls;
using PublicUntility;
using FaceManager;
using ProjectInfoManager;
using static PublicUntility.ffPlayer;
using System.Runtime.InteropServices;
using UserSettingInfoManager;

namespace brileDex.client.DataRecovery
{
    public partial class ChooseDrive : FormBase
    {

        /// <summary>
        /// Set only by the mode constructor and read by Load and Search to pick a path;
        /// ITUNES_MODE, RAW_MODE and BASE_MODE fill the tree, and any other mode leaves only the
        /// root node.
        /// </summary>
        private SeachMode_Enum SearchType;
        public MainForm objMainForm;
        /// <summary>
        /// Negative of the cursor position inside the form when the left button went down; adding
        /// it to the screen cursor position gives the new form location.
        /// </summary>
        private Point mouseOffset;
        private bool isMouseDown = false;
        /// <summary>
        /// Set just before a deliberate exit or a return to the main form, so
        /// ChooseDrive_FormClosing does not ask a second time.
        /// </summary>
        private bool isClickBox = false;

        /// <summary>
        /// Index of the last clicked child node, a partition or backup index; -1 means nothing
        /// usable is chosen, and Search_Button_Click rejects that.
        /// </summary>
        int diskPartIndex = -1;
        public int Extension_Type = -1;
        /// <summary>
        /// Applies the face, moves every control onto pic_main and takes the window icon from the
        /// first icon of the running executable.
        /// </summary>
        public ChooseDrive(SeachMode_Enum searchType)
        {
            InitializeComponent();
            SearchType = searchType;
            FaceOption.LoadFaceForFormBase(this);
            SetControlParent();

            this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
        }
        /// <summary>
        /// Same setup without a mode, so SearchType keeps its enum default and the icon is not
        /// replaced.
        /// </summary>
        public ChooseDrive()
        {
            InitializeComponent();
            FaceOption.LoadFaceForFormBase(this);
            SetControlParent();
        }
        /// <summary>
        /// With pic_main as parent, the transparent back colours of these buttons and labels show
        /// pic_main's background, and the designer locations now count from pic_main's corner.
        /// </summary>
        private void SetControlParent()
        {
            Close_Button.Parent = this.pic_main;
            Home_Label.Parent = this.pic_main;
            Home_Button.Parent = this.pic_main;
            Search_Label.Parent = this.pic_main;
            Search_Button.Parent = this.pic_main;
            FilterFile_Label.Parent = this.pic_main;
            FilterFile_Button.Parent = this.pic_main;
            Drive_Tree.Parent = this.pic_main;
            Title_Label.Parent = this.pic_main;
            CopyRight_Label.Parent = this.pic_main;
        }
   
        private void ChooseDrive_Load(object sender, EventArgs e)
        {
            int nret = 0;
            StringBuilder diskTreeText = null;
           
            

            // Root node with image 0; every entry below it uses image 1, and a click on the root
            // counts as no selection.
            TreeNode rootNode = new TreeNode(("My Computer"), 0, 0);
            Drive_Tree.Nodes.Add(rootNode);
            rootNode.ImageIndex = 0;


            if (SearchType == SeachMode_Enum.ITUNES_MODE)
            {
                // Filtering by file type is not offered for backups.
                FilterFile_Button.Enabled = false;
                int nCount = NativeMethods.evreTixITRCBackUpCount();
               
                StringBuilder strBack = null;
                for (int i = 0; i < nCount; i++)
                {
                    diskTreeText = new StringBuilder();
                    IntPtr ip = IntPtr.Zero;
                    // The native call fills ip with a pointer to a BackupDeviceNode, which
                    // Marshal.PtrToStructure copies into a managed struct.
                    nret = NativeMethods.evreTixITRCGetBackupDeviceByIndex(i, ref ip);
                    // If reading or formatting one device throws, the empty catch skips that
                    // device and the loop moves on to the next index.
                    try
                    {
                        BackupDeviceNode info = (BackupDeviceNode)Marshal.PtrToStructure(ip, typeof(BackupDeviceNode));
                        strBack = new StringBuilder();
                        // Dropping every NUL turns the padded character buffer into just the path
                        // text.
                        foreach (char c in info.BackupPathchar)
                        {
                            if (c != '\0')
                            {
                                strBack.Append(c);
                            }
                        }
                        // Node text reads DeviceName[ProductType](ProductVersion,SerialNumber);
                        // the Name keeps the backup index and the Tag keeps the path builder.
                        diskTreeText.Append(info.DeviceName);
                        diskTreeText.Append("[");
                        diskTreeText.Append(info.ProductType);
                        diskTreeText.Append("]");
                        diskTreeText.Append("(");
                        diskTreeText.Append(info.ProductVersion);
                        diskTreeText.Append(",");
                        diskTreeText.Append(info.SerialNumber);
                        diskTreeText.Append(")");

                        TreeNode diskNode = new TreeNode(diskTreeText.ToString(), 1, 1);
                        diskNode.Name = i.ToString();
                        diskNode.Tag = strBack;
                        rootNode.Nodes.Add(diskNode);


                    }
                    catch
                    {
 
                    }
                }
               
             
            }
            else
            {
                FilterFile_Button.Enabled = true;
                try
                {

                    // The engine is told the mode before any disk or partition is listed.
                    nret = NativeMethods.doremisDrcoverySetSeachMode((int)SearchType);
                 
                    int nDiskNum = 0;
                    int nPartitionCount = 0;
                    if (SearchType == SeachMode_Enum.RAW_MODE)
                    {
                        // Disks run from 0 to nDiskNum-1 and partitions from 0 to
                        // nPartitionCount-1 on each disk; GetDiskPartInfo takes the partition
                        // index first and the disk index second.
                        nDiskNum = NativeMethods.doremisDrcoverySearchDisk();
                        for (int k = 0; k < nDiskNum; k++)
                        {
                            nPartitionCount = NativeMethods.doremisDrcoveryGetDiskPartCount(k);
                            for (int i = 0; i < nPartitionCount; i++)
                            {
                                diskTreeText = new StringBuilder();
                                IntPtr ip = IntPtr.Zero;
                                nret = NativeMethods.doremisDrcoveryGetDiskPartInfo(ref ip, i, k);
                                Recoverty_Disk_Partition_Info info = (Recoverty_Disk_Partition_Info)Marshal.PtrToStructure(ip, typeof(Recoverty_Disk_Partition_Info));

                                // Node text reads partName[fsName](info,size), with the size text
                                // made from partTotalSize.
                                string diskInfoStr = ParamLists.GetDisksizeString((long)info.partTotalSize);
                                diskTreeText.Append(info.partName);
                                diskTreeText.Append("[");
                                diskTreeText.Append(info.fsName);
                                diskTreeText.Append("]");
                                diskTreeText.Append("(");
                                diskTreeText.Append(info.info);
                                diskTreeText.Append(",");
                                diskTreeText.Append(diskInfoStr);
                                diskTreeText.Append(")");

                                TreeNode diskNode = new TreeNode(diskTreeText.ToString(), 1, 1);
                                diskNode.Name = i.ToString();
                                // The Tag holds the disk index; Search_Button_Click hands it on.
                                diskNode.Tag = k;
                                rootNode.Nodes.Add(diskNode);

                            }
                        }
                    }
                    else if (SearchType == SeachMode_Enum.BASE_MODE)
                    {
                        // Only disk 0 is listed in this mode, although SearchDisk still runs
                        // first.
                        nDiskNum = NativeMethods.doremisDrcoverySearchDisk();
                        nPartitionCount = NativeMethods.doremisDrcoveryGetDiskPartCount(0);
                        for (int i = 0; i < nPartitionCount; i++)
                        {
                            diskTreeText = new StringBuilder();
                            IntPtr ip = IntPtr.Zero;
                            nret = NativeMethods.doremisDrcoveryGetDiskPartInfo(ref ip, i, 0);
                            Recoverty_Disk_Partition_Info info = (Recoverty_Disk_Partition_Info)Marshal.PtrToStructure(ip, typeof(Recoverty_Disk_Partition_Info));

                            string diskInfoStr = ParamLists.GetDisksizeString((long)info.partTotalSize);
                            // Remove(2) keeps the first two characters of partName, so "D:\"
                            // becomes "D:"; that text starts the node and is also its Tag. Here
                            // the fields read [info](fsName,size). A partName shorter than two
                            // characters throws and ends up in the catch below.
                            diskTreeText.Append(info.partName.Remove(2));
                            diskTreeText.Append("[");
                            diskTreeText.Append(info.info);
                            diskTreeText.Append("]");
                            diskTreeText.Append("(");
                            diskTreeText.Append(info.fsName);
                            diskTreeText.Append(",");
                            diskTreeText.Append(diskInfoStr);
                            diskTreeText.Append(")");

                            TreeNode diskNode = new TreeNode(diskTreeText.ToString(), 1, 1);
                            diskNode.Name = i.ToString();
                            //放置盘符
                            diskNode.Tag = info.partName.Remove(2);
                            rootNode.Nodes.Add(diskNode);

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Shows the numeric mode, the last native return code and the exception text;
                    // nodes added before the failure stay in the tree.
                    MessageBox.Show(((int)SearchType).ToString() + "   " + nret + "  " + ex.ToString());
                }
               

            }

            // Expands the root so every entry shows without a click.
            Drive_Tree.ExpandAll();
        }

        /// <summary>
        /// Asks first; on yes, isClickBox is set and the whole process ends with exit code 0.
        /// </summary>
        private void Close_Button_Click(object sender, EventArgs e)
        {
            if (MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nDo you want to quit the program?", 9) == true)
            {
                isClickBox = true;
                Environment.Exit(0);
            }
        }

        private void Drive_Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The root has no parent; clicking it clears the choice, so Search asks for a drive
            // again.
            if (e.Node.Parent == null)
            {
                diskPartIndex = -1;
                return;
            }

            // Node.Name holds the loop index set when the tree was filled. In Disk mode that index
            // restarts at zero for each disk, and the node's Tag tells the disk.
            diskPartIndex = int.Parse(e.Node.Name);
            if (e.Node.Parent != null)
                e.Node.SelectedImageIndex = 1;
            else
                e.Node.SelectedImageIndex = 0;
         }

        /// <summary>
        /// Only a mouse click sets diskPartIndex, so the index used here comes from the last
        /// clicked child, while Tag and Text come from SelectedNode.
        /// </summary>
        private void Search_Button_Click(object sender, EventArgs e)
        {
            if (diskPartIndex < 0)
            {
                MsgBox.Show("Information", "\r\n\r\n\r\n\r\nPlease select the hard driver.", 8);
                return;
            }

            int nret = -1;

            if (SearchType == SeachMode_Enum.ITUNES_MODE)
            {
                // Scans the chosen backup, then passes the main form, this form and the backup
                // path to the iTunes result form.
                nret = NativeMethods.evreTixITRCScanBackupDeviceByIndex(diskPartIndex);
            
              
                iTunes_Data itunesForm=new iTunes_Data();
                itunesForm.objForm = objMainForm;
                itunesForm.objChooseDrive = this;
                // In this mode the Tag is the StringBuilder holding the NUL-stripped backup path.
                itunesForm.BackUpDevicePath = Drive_Tree.SelectedNode.Tag.ToString();
                // Hide keeps this instance alive for the next form, which holds it as
                // objChooseDrive, and raises no FormClosing prompt.
                this.Hide();
                itunesForm.Show();
            
            }
            else
            {
                // The native search must return 0 before the result form is built. Any other code
                // shows "failed to scan" and leaves this window open.
                // Hands the file types chosen in the filter dialog to the engine, so the search
                // reports only files of those types.
                for (int i = 0; i < NativeMethods.doremisDrcoveryGetSupportFileCount(); i++)
                {
                    // The buffer is sized for one Recovery_Filterfileoption; the engine fills it
                    // for index i, the extension is copied out, and the buffer is freed at once.
                    IntPtr option = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Recovery_Filterfileoption)));
                    NativeMethods.doremisDrcoveryGetSupportFileInfo(option, i);
                    string extension = ((Recovery_Filterfileoption)Marshal.PtrToStructure(option, typeof(Recovery_Filterfileoption))).extension;
                    Marshal.FreeHGlobal(option);
                    // The flag is 1 when every type is wanted or when the extension is among the
                    // values of DicCheckFilterFileExtension; otherwise it is 0.
                    NativeMethods.doremisDrcoverySetSupportFileFilter(ParamLists.isSearchAllFileType || ParamLists.DicCheckFilterFileExtension.ContainsValue(extension) ? 1 : 0, i);
                }
                // In RAW_MODE the node Tag is the int disk index k; other modes pass disk 0,
                // because BASE_MODE Tags hold drive text and casting it to int would throw.
                nret = NativeMethods.doremisDrcoverySearchStart(diskPartIndex, SearchType == SeachMode_Enum.RAW_MODE ? (int)Drive_Tree.SelectedNode.Tag : 0);

                if (nret == 0)
                {
                    // The scan is marked unfinished before the lost-file form is built.
                    ParamLists.checkSearchFileIsFinished = false;
                    MiddleForms.losefileForm = new LoseFileModeForm();
                    MiddleForms.losefileForm.diskPartIndex = diskPartIndex;
                    MiddleForms.losefileForm.searchType = SearchType;
                        string HardDiskPath = Drive_Tree.SelectedNode.Text;
                        string strparentpath = string.Empty;
                        // The first two characters of the node text make the top path node; for a
                        // node whose text starts with "C:" the result is "C:|10|C:".
                        strparentpath = HardDiskPath.Substring(0, 2) + @"|" + 10 + @"|" + HardDiskPath.Substring(0, 2);
                        // The node returned by AddTreeNode is kept as NodePathParent.
                        MiddleForms.losefileForm.NodePathParent= MiddleForms.losefileForm.Path_Tree.AddTreeNode(MiddleForms.losefileForm.Path_Tree.Nodes, "", strparentpath, 0, true);
                    MiddleForms.losefileForm.objForm = objMainForm;
                    MiddleForms.losefileForm.objChooseDrive = this;
                    this.Hide();
                    MiddleForms.losefileForm.Show();
                }
                else
                {
                    MsgBox.Show("Information", "\r\n\r\n\r\n\r\nfailed to scan.", 8);
                    return;
                }
            }

        }
     
        
  
        /// <summary>
        /// While the left button is held, Location becomes the screen cursor plus mouseOffset.
        /// Pressed at (40,10) with the cursor now at screen (500,300), the form moves to (460,290),
        /// keeping the grabbed point under the cursor. This works because the borderless form's
        /// client origin is its top-left corner.
        /// </summary>
        private void ChooseDrive_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point formPos = Control.MousePosition;
                formPos.Offset(mouseOffset.X, mouseOffset.Y);
                this.Location = formPos;
            }

        }

      
        /// <summary>
        /// Releasing the left button ends the drag, and later moves no longer shift the form.
        /// </summary>
        private void ChooseDrive_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                isMouseDown = false;
            }

        }

        /// <summary>
        /// Stores the negated click point and starts a drag; other buttons are ignored.
        /// </summary>
        private void ChooseDrive_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                mouseOffset = new Point(-e.X, -e.Y);
                isMouseDown = true;
            }

        }
     

        private void Drive_Tree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node.Level > 1)
            {
                e.DrawDefault = true;
                return;
            }
            //自定义必要参数
            LinearGradientMode LinearMode = LinearGradientMode.Vertical;
            //获取当前Node的边框信息
            Rectangle NodeBounds = e.Bounds;
            //以边框的长宽构建渐变画刷
            using (LinearGradientBrush LinearBrush = new LinearGradientBrush(NodeBounds, Color.Black, Color.Blue, LinearMode))
            {
                //绘制边框图像
                e.Graphics.DrawImage((e.Node.IsExpanded)?System.Drawing.Image.FromFile("E:\\3.PNG"):Image.FromFile("E:\\2.PNG"), e.Bounds.Location.X + 5, e.Bounds.Location.Y + 3);
            }
        }

        /// <summary>
        /// Opens the file-type chooser modally, so the user comes back here before any search can
        /// start.
        /// </summary>
        private void FilterFile_Button_Click(object sender, EventArgs e)
        {
            ChooseFileType chooseFileType = new ChooseFileType();
            chooseFileType.ShowDialog();
        }

        /// <summary>
        /// Stops any engine search, clears DicCheckFilterNode and shows the main form; isClickBox
        /// is set before Close so the closing prompt is skipped.
        /// </summary>
        private void Home_Button_Click(object sender, EventArgs e)
        {
            NativeMethods.doremisDrcoverySearchStop();
            ParamLists.DicCheckFilterNode.Clear();
            objMainForm.Show();
            isClickBox = true;
            this.Close();
        }

        /// <summary>
        /// Paints the selected node blue with white text when the tree loses focus, so the choice
        /// stays visible while the tree's own highlight is hidden.
        /// </summary>
        private void Drive_Tree_Leave(object sender, EventArgs e)
        {
            if (this.Drive_Tree.SelectedNode != null)
            {
                this.Drive_Tree.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
                this.Drive_Tree.SelectedNode.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Resets the colours of the node that is about to lose selection, so only one node keeps
        /// the painted highlight.
        /// </summary>
        private void Drive_Tree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (this.Drive_Tree.SelectedNode != null)
            {
                this.Drive_Tree.SelectedNode.BackColor = Color.Empty;
                this.Drive_Tree.SelectedNode.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// A close by any other path asks to quit; yes ends the process, and no cancels the close
        /// so the form stays open.
        /// </summary>
        private void ChooseDrive_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isClickBox)
            {
                if (MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nDo you want to quit the program?", 9) == true)
                {
                    Environment.Exit(0);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        
    }
}
