/*
 * Main window of the recovery client. It reparents its buttons onto picture boxes so that
 * transparent backgrounds draw over the artwork, and it lets the borderless form be dragged with
 * the left mouse button. On load it starts an update check on a background thread. The Base, Row
 * and ITunes buttons each open a ChooseDrive form in one mode, while the resume button loads a
 * saved project through native calls and opens LoseFileModeForm directly. Each path hides this
 * form instead of closing it, and quitting is confirmed once, whether it starts from the close
 * button or from any other close request.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Resources;
using dradalor.Controls;
using PublicUntility;
using static PublicUntility.ffPlayer;
using CustControls;
using ProjectInfoManager;
using UserSettingInfoManager;
using FaceManager;

namespace brileDex.client.DataRecovery
{
    public partial class MainForm : FormBase
    {
        /// <summary>
        /// Offset from the cursor's screen position to the form's top-left corner, stored as the
        /// negated click point so that MouseMove only has to add it.
        /// </summary>
        private Point mouseOffset;
        /// <summary>
        /// True only between a left-button press and its release on the form itself, so dragging
        /// follows just the left button.
        /// </summary>
        private bool isMouseDown = false;
        /// <summary>
        /// Window handle copied on the UI thread in Load, so the background update check can pass
        /// it to ShellExecute without reading Handle from another thread.
        /// </summary>
        IntPtr FormHandle = IntPtr.Zero;
        /// <summary>
        /// Set by the close button after the user has already confirmed, so that FormClosing does
        /// not ask a second time.
        /// </summary>
        private bool isClickBox = false;
        public static string DvepFilePath;
        /// <summary>
        /// Parameterless delegate used only to run the update methods asynchronously through
        /// BeginInvoke.
        /// </summary>
        private delegate void ReadDelegate();

        public MainForm()
        {
            InitializeComponent();
            // This runs after InitializeComponent, because the controls must exist before they can
            // be reparented.
            SetControlParent();
            FaceManager.FaceOption.LoadFaceForFormBase(this);
            // The icon is built from the handle returned for index 0 of the running executable, so
            // the window shows the same icon as the program file.
            this.Icon = Icon.FromHandle(PublicUntility.ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
        }

        /// <summary>
        /// A control with a Transparent BackColor paints its parent's background, so these buttons
        /// and labels are moved onto the picture boxes to show the artwork behind them. Location
        /// keeps its value when Parent changes, so the designer coordinates are now measured from
        /// the new parent. Purchase and Register sit on Header_PicBox, which is itself moved onto
        /// pic_main.
        /// </summary>
        private void SetControlParent()
        {
            this.Purchase_Button.Parent = this.Header_PicBox;
            this.Register_Button.Parent = this.Header_PicBox;
            this.Close_Button.Parent = this.pic_main;
            this.ITunes_Button.Parent = this.pic_main;
            this.Base_Button.Parent = this.pic_main;
            this.ResumeRecovery_Button.Parent = this.pic_main;
            this.Row_Button.Parent = this.pic_main;
            this.Title_Label.Parent = this.pic_main;
            this.min_Button.Parent = this.pic_main;
            this.Menu_Button.Parent = this.pic_main;
            this.Header_PicBox.Parent = this.pic_main;
            this.CopyRigth_Label.Parent = this.pic_main;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            FormHandle = this.Handle;
            UpdateTitleMiddle();
            ReadDelegate rd = new ReadDelegate(CheckForUpdate);
            // BeginInvoke runs CheckForUpdate on a thread-pool thread, so the window can finish
            // loading while the update check runs. No callback is passed and EndInvoke is never
            // called.
            rd.BeginInvoke(null, null);
        }

        private void CheckForUpdate()
        {
            // Has new version?
            if (SysUp.NeedUpdate())
            {
                string tempMD5 = "";

                // A file left from an earlier download is reused only if its MD5 equals the
                // expected SysUp.UpdateMD5. In that case the user is asked whether to run it, and
                // the method returns whatever the answer.
                if (File.Exists(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile))
                {
                    tempMD5 = ParamLists.GetMD5(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                    if (tempMD5 == SysUp.UpdateMD5)
                    {
                        if (MsgBox.Show("Information", "\r\n\r\n\r\nYour current version is not the latest. \r\rUpdate now?", 5))
                        {
                            System.Diagnostics.Process.Start(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                        }

                        return;
                    }
                    // When the checksum does not match, both the stale file and its .tmp partner
                    // are deleted before the updater is launched, so that the download starts
                    // fresh.
                    File.Delete(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                    File.Delete(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile + ".tmp");
                }

                // Start update
                string strFile = Application.StartupPath + "\\DRM.Update.exe";
                // DRM.Update.exe is expected next to the executable and receives the product's
                // upgrade URL as its command line.
                APIWin32.ShellExecute(FormHandle, "open", strFile, ParamLists.objProduct.Upgrade_URL, null, 1);
            }
        }

        private void Base_Button_Click(object sender, EventArgs e)
        {
            // Each scan button follows the same order: it builds ChooseDrive in one search mode,
            // gives it a back-reference to this form, resets the shared ProjectFilePath, turns on
            // isSearchAllFileType, and then swaps the visible window. Hiding rather than closing
            // keeps this instance alive and reachable through objMainForm.
            ChooseDrive chooseDrive = new ChooseDrive(SeachMode_Enum.BASE_MODE);
            chooseDrive.objMainForm = this;
            ParamLists.ProjectFilePath = "";
            ParamLists.isSearchAllFileType = true;
            this.Hide();
            chooseDrive.Show();
        }

        private void Row_Button_Click(object sender, EventArgs e)
        {
            ChooseDrive chooseDrive = new ChooseDrive(SeachMode_Enum.RAW_MODE);
            chooseDrive.objMainForm = this;
            ParamLists.ProjectFilePath = "";
            ParamLists.isSearchAllFileType = true;
            this.Hide();
            chooseDrive.Show();
        }

        private void ITunes_Button_Click(object sender, EventArgs e)
        {
            // Unlike the other two modes, this one also clears any leftover filter-node selections
            // before the drive chooser opens.
            if (ParamLists.DicCheckFilterNode.Count > 0)
                ParamLists.DicCheckFilterNode.Clear();

            ChooseDrive chooseDrive = new ChooseDrive(SeachMode_Enum.ITUNES_MODE);
            chooseDrive.objMainForm = this;
            ParamLists.isSearchAllFileType = true;
            ParamLists.ProjectFilePath = "";
            this.Hide();
            chooseDrive.Show();
        }

        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = System.Windows.Forms.Control.MousePosition;
                // Example: a press at (40, 10) inside the form stores (-40, -10), so with the
                // cursor at screen point (500, 300) the form moves to (460, 290), which keeps the
                // grabbed point under the cursor.
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                this.Location = mousePos;
            }
        }

        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseOffset = new Point(-e.X, -e.Y); isMouseDown = true;
            }
        }

        private void Close_Button_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing. Setting isClickBox first lets that handler skip
            // its own prompt, so the user is asked only once.
            if(MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nDo you want to quit the program?", 9))
            {
                isClickBox = true;
                Application.Exit();
            }
        }

        private void ResumeRecovery_Button_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.ValidateNames = true;
            ofd.AddExtension = true;
            ofd.Multiselect = true;
            ofd.CheckFileExists = true;
            ofd.RestoreDirectory = true;
            ofd.Filter = "All Supported Video Formats(*.DataRecoveryProj)|*.DataRecoveryProj";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The native loader writes two ints through these unmanaged buffers, and the path
                // is passed as an ANSI string. All three buffers are freed right after the values
                // are read back, before any early return.
                IntPtr filenum = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)));
                IntPtr serachtype = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)));
                IntPtr FilePath = Marshal.StringToHGlobalAnsi(ofd.FileName);

                int result = NativeMethods.doremisDrcoveryLoadProject(FilePath, serachtype, filenum);

                // The value written through serachtype becomes type and the one written through
                // filenum becomes diskindex. A value of -1 in either of these, or in result, is
                // treated as a failed load.
                int type = (int)Marshal.PtrToStructure(serachtype, typeof(int));
                int diskindex = (int)Marshal.PtrToStructure(filenum, typeof(int));
                Marshal.FreeHGlobal(filenum);
                Marshal.FreeHGlobal(serachtype);
                Marshal.FreeHGlobal(FilePath);

                if (result == -1 || type == -1 || diskindex == -1)
                {
                    MsgBox.Show("Error", "Export error, please try again.", 10);
                    return;
                }


                MiddleForms.losefileForm = new LoseFileModeForm();
                ChooseDrive chooseDrive = new ChooseDrive();
                chooseDrive.objMainForm = this;

                // diskPartIndex is assigned type here in both branches.
                MiddleForms.losefileForm.diskPartIndex = type;
                ParamLists.checkSearchFileIsFinished = false;

                MiddleForms.losefileForm.objForm = this;
                // A result of 99 takes the base-mode path. It looks only at the partitions of disk
                // 0 and picks the partition whose index equals type. Any other result takes the
                // raw-mode path, which picks disk type and then partition diskindex.
                if (result == 99)
                {
                    MiddleForms.losefileForm.searchType = SeachMode_Enum.BASE_MODE;
                    MiddleForms.losefileForm.objChooseDrive = chooseDrive;

                    int iCount = NativeMethods.doremisDrcoveryGetDiskPartCount(0);
                    // The loop only finds index type. If type is not below the partition count, no
                    // root node is added, but the form still opens.
                    for (int i = 0; i < iCount; i++)
                    {
                        if (i == type)
                        {
                            IntPtr buff = IntPtr.Zero;
                            NativeMethods.doremisDrcoveryGetDiskPartInfo(ref buff, i, 0);
                            Recoverty_Disk_Partition_Info info = (Recoverty_Disk_Partition_Info)Marshal.PtrToStructure(buff, typeof(Recoverty_Disk_Partition_Info));
                            // The node text is the first two characters of partName, then "|10|",
                            // then those two characters again. For a partName starting with AB,
                            // the text is AB|10|AB. Substring throws if partName is shorter than
                            // two characters.
                            string strTitle = info.partName.Substring(0, 2) + "|" + "10" + "|" + info.partName.Substring(0, 2);
                            MiddleForms.losefileForm.NodePathParent = MiddleForms.losefileForm.Path_Tree.AddTreeNode(MiddleForms.losefileForm.Path_Tree.Nodes, "", strTitle, 0, true); ;
                            MiddleForms.losefileForm.objForm = this;
                            break;
                        }
                    }
                }
                else
                {
                    MiddleForms.losefileForm.searchType = SeachMode_Enum.RAW_MODE;
                    MiddleForms.losefileForm.objChooseDrive = chooseDrive;
                    int adiscount = NativeMethods.doremisDrcoverySearchDisk();
                    for (int i = 0; i < adiscount; i++)
                    {
                        if (i == type)
                        {
                            int iCount = NativeMethods.doremisDrcoveryGetDiskPartCount(i);
                            for (int j = 0; j < iCount; j++)
                            {
                                if (j == diskindex)
                                {
                                    IntPtr buff = IntPtr.Zero;
                                    NativeMethods.doremisDrcoveryGetDiskPartInfo(ref buff, j, i);
                                    Recoverty_Disk_Partition_Info info = (Recoverty_Disk_Partition_Info)Marshal.PtrToStructure(buff, typeof(Recoverty_Disk_Partition_Info));
                                    // The raw-mode title has the same shape, except that the last
                                    // field is the full partName instead of its first two
                                    // characters.
                                    string strTitle = info.partName.Substring(0, 2) + "|" + "10" + "|" + info.partName;
                                    MiddleForms.losefileForm.NodePathParent = MiddleForms.losefileForm.Path_Tree.AddTreeNode(MiddleForms.losefileForm.Path_Tree.Nodes, "", strTitle, 0, true);
                                    MiddleForms.losefileForm.objForm = this;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }

                // The recovery form is shown first and this form is then hidden. LoseFileModeForm
                // keeps a reference to it through objForm.
                MiddleForms.losefileForm.Show();
                this.Hide();
            }
        }

        private void min_Button_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void Menu_Button_Click(object sender, EventArgs e)
        {
            // The menu opens at client point (727, 18) of this form, near the top-right buttons,
            // and not at the clicked button.
            this.Menu_ContextStrip.Show(this,727,18);
        }

        private void Purchase_MenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("Iexplore.exe", BuyInfo.getBuyNowUrl(PublicUntility.ParamLists.objProduct.isRenow));
        }

        private void About_MenuItem_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        #region Title and Logol
        /// <summary>
        /// A nonzero ParamLists.IsRegist adds " - Unregistered" to the title and shows both
        /// Register and Purchase entry points, as buttons and as menu items. A value of zero hides
        /// all four. The label is then centred horizontally. For example, on a 790-pixel-wide form
        /// with a 200-pixel label, x is (790 - 200) / 2 = 295.
        /// </summary>
        public void UpdateTitleMiddle()
        {
            if (ParamLists.IsRegist != 0)
            {
                this.Title_Label.Text = ParamLists.objProduct.Company_Name + "  " + ParamLists.objProduct.Product_Name + " - Unregistered";
            }
            else
            {
                this.Title_Label.Text = ParamLists.objProduct.Company_Name + "  " + ParamLists.objProduct.Product_Name;
            }

            this.Register_Button.Visible = ParamLists.IsRegist != 0;
            this.Purchase_Button.Visible = ParamLists.IsRegist != 0;
            this.Register_MenuItem.Visible = ParamLists.IsRegist != 0;
            this.Purchase_MenuItem.Visible = ParamLists.IsRegist != 0;

            this.Title_Label.Location = new Point((this.Width - this.Title_Label.Width) / 2, 5);
        }
        #endregion

        private void UpdateProduct_MenuItem_Click(object sender, EventArgs e)
        {
            // This runs asynchronously, like the check at load, but UpdateProduct also reports
            // when no update is needed.
            ReadDelegate rd = new ReadDelegate(UpdateProduct);
            rd.BeginInvoke(null, null);
        }

        private void UpdateProduct()
        {
            // Has new version?
            if (SysUp.NeedUpdate())
            {
                string tempMD5 = "";

                // Unlike CheckForUpdate, a cached file whose checksum does not match is not
                // deleted here. The method falls through to launching the updater.
                if (File.Exists(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile))
                {
                    tempMD5 = ParamLists.GetMD5(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                    if (tempMD5 == SysUp.UpdateMD5)
                    {
                        if (MsgBox.Show("Information", "\r\n\r\n\r\nYour current version is not the latest.\r\r Update now?", 2))
                        {
                            System.Diagnostics.Process.Start(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                        }

                        return;
                    }
                }
                
                // Start update
                Process[] temp = Process.GetProcesses();
                // The loop launches the updater when it finds a running process whose name matches
                // the current process. The break limits it to at most one launch.
                foreach (Process p in temp)
                {
                    if (p.ProcessName == Process.GetCurrentProcess().ProcessName)
                    {
                        string strFile = Application.StartupPath + "\\DRM.Update.exe";
                        APIWin32.ShellExecute(FormHandle, "open", strFile, ParamLists.objProduct.Upgrade_URL, null, 1);
                        break;
                    }
                }
            }
            else
            {
                MsgBox.Show("Information", "\r\n\r\n\r\n\r\nYour current version is already the latest.", 10);
            }
        }

        private void Help_MenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("Iexplore.exe", ParamLists.objProduct.Help_URL);
        }

        private void Support_MenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("Iexplore.exe", ParamLists.objProduct.Support_URL);
        }

        private void Homepage_MenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("Iexplore.exe", ParamLists.objProduct.Product_Page);
        }

        private void Purchase_Button_Click(object sender, EventArgs e)
        {
            Process.Start("Iexplore.exe", BuyInfo.getBuyNowUrl(PublicUntility.ParamLists.objProduct.isRenow));
        }

        private void Register_Button_Click(object sender, EventArgs e)
        {
            // The modal dialog may change ParamLists.IsRegist, so the four purchase and register
            // controls are shown or hidden again from its value once the dialog returns. The title
            // text is not recomputed here.
            Regist regform = new Regist();
            regform.objMainForm = this;
            regform.ShowInTaskbar = false;
            regform.ShowDialog(this);
            this.Register_Button.Visible = ParamLists.IsRegist != 0;
            this.Purchase_Button.Visible = ParamLists.IsRegist != 0;
            this.Register_MenuItem.Visible = ParamLists.IsRegist != 0;
            this.Purchase_MenuItem.Visible = ParamLists.IsRegist != 0;
        }

        private void Register_MenuItem_Click(object sender, EventArgs e)
        {
            Regist regform = new Regist();
            regform.objMainForm = this;
            regform.ShowInTaskbar = false;
            regform.ShowDialog(this);
            this.Register_Button.Visible = ParamLists.IsRegist != 0;
            this.Purchase_Button.Visible = ParamLists.IsRegist != 0;
            this.Register_MenuItem.Visible = ParamLists.IsRegist != 0;
            this.Purchase_MenuItem.Visible = ParamLists.IsRegist != 0;
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This covers every close not started by the close button, such as a system close request.
        /// Confirming ends the process at once through Environment.Exit(0). Declining cancels the
        /// close and leaves the form open.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isClickBox)
            {
                if (MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nDo you want to quit the program?", 9))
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
