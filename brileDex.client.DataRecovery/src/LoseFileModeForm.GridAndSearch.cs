/*
 * Runs a file-recovery search through the native ffPlayer.NativeMethods calls and shows its
 * results in this form's trees and grids. SearchFile polls the native search and marshals each
 * reported entry into ParamLists.DicFileItem under keys from 1, optionally filtering by extension.
 * BaseMode_Tick or RawMode_Tick then drains that dictionary under its lock into tree nodes and
 * grid rows, with itemInfoIndex as the last key loaded. Once the native search has stopped and the
 * loader is within 1000 keys of the end, SearchFile sets isSearchFinish, and the next tick loads
 * the rest through BalanceItemInfo or BalanceItemInfoByRawMode, which call GetFileFinished. Other
 * handlers report progress, preview a clicked item as text or picture, sort rows by size and keep
 * tree checkboxes in step with grid checks.
 */
#region namespace

using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Diagnostics;
using CustControls;
using TriStateTreeView;
using dradalor.Controls;
using ProjectInfoManager;
using FaceManager;
using UserSettingInfoManager;
using System.Data;
using System.IO;  
using System.Runtime.InteropServices;
using PublicUntility;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace brileDex.client.DataRecovery
{
    public partial class LoseFileModeForm : CustControls.FormBase
    {
        #region method

        /// <summary>
        /// Sets the checkbox state of node's parent from its children. A parent with one child
        /// takes that child's state, and the walk repeats one level up. A parent with several
        /// children gets node's state when no sibling differs, or the indeterminate state
        /// otherwise, and the walk stops there.
        /// </summary>
        private void SetParentandBrotherNodeState(TreeNode node)
        {
            if (node.Parent != null)
            {
                if (node.Parent.Nodes.Count == 1)
                {
                    FileType_Tree.SetNodeState(node.Parent, node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    SetParentandBrotherNodeState(node.Parent);
                }
                else
                {
                    // Counts the parent's children whose Checked differs from node's; node itself
                    // is among them and never counts. For example, with three children, node
                    // checked and one sibling unchecked, count is 1 and the parent becomes
                    // UNDIFINETD.
                    int count = 0;
                    foreach (TreeNode tn in node.Parent.Nodes)
                    {
                        if (tn.Checked != node.Checked)
                        {
                            count += 1;
                        }
                    }
                    if (count == node.Parent.Nodes.Count || count == 0)
                    {
                        FileType_Tree.SetNodeState(node.Parent, node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    }
                    else
                    {
                        FileType_Tree.SetNodeState(node.Parent, CheckBoxState.UNDIFINETD);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the progress bar and the remaining and elapsed time labels from the native
        /// recovery state on each tick. The values read are also stored in ParamLists fields and in
        /// SpendTime.
        /// </summary>
        private void ShowTopPanelInfo_Tick_Tick(object sender, EventArgs e)
        {
            ParamLists.progressValue = (int)ffPlayer.NativeMethods.doremisDrcoveryGetProgressValue();
            if (searchType == SeachMode_Enum.BASE_MODE)
            {
                // Base mode divides the native remaining time by VIDEO_TIME_BASE before formatting
                // it with returnFullTimes, while raw mode formats the native value as it is. Any
                // other mode leaves Second_Left at its previous value.
                ParamLists.Second_Left = ParamLists.returnFullTimes((int)(ffPlayer.NativeMethods.doremisDrcoveryGetRemainingTime() / ffPlayer.NativeConstants.VIDEO_TIME_BASE));
            }
            else if (searchType == SeachMode_Enum.RAW_MODE)
            {
                ParamLists.Second_Left = ParamLists.returnFullTimes((int)ffPlayer.NativeMethods.doremisDrcoveryGetRemainingTime());
            }
            SpendTime = (int)ffPlayer.NativeMethods.doremisDrcoveryGetElapsedTime();
            ParamLists.time_spent = ParamLists.returnFullTimes(SpendTime);
            if (ffPlayer.NativeMethods.doremisDrcoveryGetStatus() == ffPlayer.NativeConstants.RECOVERY_STATUS_STOP)
            {
                // Once the native search has stopped, the bar follows how far the UI has loaded the
                // found items. It is held at 99 until that ratio reaches 0.99. For example, 500 of
                // 1000 items loaded shows 99, and 995 of 1000 shows 99. A search that found nothing
                // has loaded all of it.
                double loaded = ParamLists.DicFileItem.Count == 0 ? 1 : (double)itemInfoIndex / ParamLists.DicFileItem.Count;
                if (loaded < 0.99)
                {
                    progressBar1.Value = 99;
                }
                else
                {
                    // At 0.99 or above the ratio maps straight to a percentage: 995 of 1000 loaded
                    // gives 99, and 1000 of 1000, or an empty result, gives 100.
                    progressBar1.Value = (int)(loaded * 100);
                }
            }
            else
            {
                // While the native search runs, the bar shows 99% of the native progress and so
                // tops out at 99. For example, a native value of 50 gives (int)49.5 = 49. Only
                // loading the found items can take the bar to 100.
                progressBar1.Value = (int)(ParamLists.progressValue * 0.99);
            }
            progress_Label.Text = progressBar1.Value + " %";
            Seconds_Left_Label.Text = ParamLists.Second_Left;
            time_Spent_Label.Text = ParamLists.time_spent;
        }

        /// <summary>
        /// Moves newly found items from ParamLists.DicFileItem into the base-mode tree and grid
        /// while the search runs, then makes one final pass for the rest.
        /// </summary>
        private void BaseMode_Tick_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is off while this tick works and is turned back on only after a batch
                // has loaded, so the next tick waits for this one.
                BaseMode_Tick.Enabled = false;
                if (!isSearchFinish)
                {
                    //add file info to datatable for basemode                        
                    Dictionary<int, Recovery_FileItemInfo> Dic = ParamLists.DicFileItem;

                    // The search thread adds to this dictionary meanwhile, so it is read under its lock.
                    lock (Dic)
                    {
                        LoadBaseModeItemInfo(Dic);
                    }
                    BaseMode_Tick.Enabled = true;
                }
                else
                {
                    // Starts after the last item already loaded; keys start at 1. The timer is not
                    // re-enabled on this path, so the remaining items are loaded only once.
                    BalanceItemInfo(itemInfoIndex + 1);
                }
            }
            catch
            {
                // A failing batch is dropped and the timer resumes, so the next tick goes on after
                // the last key that was recorded. A failure in the final pass also re-arms the
                // timer, so that pass is tried again.
                BaseMode_Tick.Enabled = true;
            }
        }

        /// <summary>
        /// Raw-mode counterpart of BaseMode_Tick_Tick. It loads found items into the raw grid in
        /// batches while the search runs, and the rest in one pass once isSearchFinish is set.
        /// Errors end the whole load instead of being retried.
        /// </summary>
        private void RawMode_Tick_Tick(object sender, EventArgs e)
        {
            try
            {
                BaseMode_Tick.Enabled = false;
                if (!isSearchFinish)
                {
                    Dictionary<int, Recovery_FileItemInfo> Dic = ParamLists.DicFileItem;
                    lock (Dic)
                    {
                        LoadRawModeItemInfo(Dic);
                    }
                    // Re-armed only on the running path, so the final pass runs once.
                    RawMode_Tick.Enabled = true;
                }
                else
                {
                    BalanceItemInfoByRawMode(itemInfoIndex + 1);
                }
            }
            catch
            {
                // Any exception here stops the load for good, including one from
                // LoadRawModeItemInfo, which has no catch of its own. The timers are turned off,
                // the stored search thread is aborted if there is one, and the bar is forced to
                // 100.
                GC.Collect();
                BaseMode_Tick.Enabled = false;
                timer_AddDataModifyNodeText.Enabled = false;
                ShowTopPanelInfo_Tick.Enabled = false;
                if (ParamLists.threadUse != null)
                {
                    ParamLists.threadUse.Abort();
                }
                RawMode_Tick.Enabled = false;
                progressBar1.Value = 100;
                // Blocks the UI thread for one second before the handler returns.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Forces a full garbage collection on each tick and waits for pending finalizers to run.
        /// </summary>
        private void timer_AddDataModifyNodeText_Tick(object sender, EventArgs e)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing -1 for both the minimum and maximum working-set size asks Windows to
                // trim as many pages as it can from this process's working set. The call is made
                // only on NT-based platforms.
                ffPlayer.NativeMethods.SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        /// <summary>
        /// Previews the item in the clicked row. It reads the item's native index, size and group
        /// from the visible grid, copies up to 20 MiB of its data out of the native library, and
        /// shows it as text, as a picture or as a message.
        /// </summary>
        private void ModeView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on column 0 or on the row header (index -1) never trigger a preview.
            if (e.ColumnIndex <= 0)
            {
                return;
            }
            if (e.ColumnIndex > 0)
            {
                // rowIndex remembers the last row handled, so clicking another cell of the same
                // row does not fetch the data again.
                if (rowIndex == e.RowIndex)
                {
                    return;
                }
                // Recorded before the selection check, so on the next click a row that had no
                // selection still counts as already handled.
                rowIndex = e.RowIndex;

                viewControl grid = null;
                ulong fileIndex = 0;
                ulong fileSize = 0;
                int ParentID = 0;
                string FileName = null;

                if (BaseMode_View.Visible)
                {
                    //base mode
                    if (BaseMode_View.SelectedRows.Count <= 0)
                    {
                        return;
                    }
                    grid = BaseMode_View;
                    // A null cell value, or text that does not parse as a number, throws out of
                    // the handler here.
                    fileIndex = ulong.Parse(grid.SelectedRows[0].Cells["FILEINDEX"].Value.ToString());
                    fileSize = ulong.Parse(grid.SelectedRows[0].Cells["FILEVISSIZE"].Value.ToString());
                    ParentID = int.Parse(grid.SelectedRows[0].Cells["FILEPARENTEXTENSIONID"].Value.ToString());
                    FileName = grid.SelectedRows[0].Cells["FILESNAME"].Value.ToString();
                }
                else
                {
                    //raw mode
                    if (RAWMode_View.SelectedRows.Count <= 0)
                    {
                        return;
                    }
                    grid = RAWMode_View;
                    // Raw rows carry no name column, so FileName stays null in this mode.
                    fileIndex = ulong.Parse(grid.SelectedRows[0].Cells["RawFileIndex"].Value.ToString());
                    fileSize = ulong.Parse(grid.SelectedRows[0].Cells["RAWFILEVISSIZE"].Value.ToString());
                    ParentID = int.Parse(grid.SelectedRows[0].Cells["RAWFILEParentExtensionID"].Value.ToString());
                }

                // 20971520 is 20 × 1024 × 1024 bytes. Anything larger is refused before any native
                // memory is allocated, which also keeps the Convert.ToInt32 below within int
                // range.
                if (fileSize > 20971520)
                {
                    ShowPic_Panel.Visible = true;
                    richTextBox1.Visible = false;
                    ShowPicture_panel.Visible = false;
                    ShowPic_Panel.Dock = DockStyle.Fill;
                    ShowError_Label.Text = "The previewed file cannot exceed 20M.";
                    // The message is centred horizontally in ShowPic_Panel, and its vertical
                    // position depends on whether the search has finished.
                    if (ParamLists.checkSearchFileIsFinished)
                    {
                        ShowError_Label.Location = new Point((ShowPic_Panel.Width - ShowError_Label.Width) / 2, 40);
                    }
                    else
                    {
                        ShowError_Label.Location = new Point((ShowPic_Panel.Width - ShowError_Label.Width) / 2, 51);
                    }
                    return;
                }
                IntPtr itemBuffer = IntPtr.Zero;
                // Documents are previewed as text and images as pictures. Every other group shows
                // the cannot-preview message.
                if (ParentID == (int)FilterFileType_Enum.FILTERFILETYPE_DOCUMENT)
                {
                    //Text
                    itemBuffer = Marshal.AllocHGlobal(Convert.ToInt32(fileSize));
                    try
                    {
                        // Asks the native library to copy fileSize bytes of the item at fileIndex
                        // into the unmanaged buffer. If the call throws, a message is shown and
                        // the code still goes on to copy and free the buffer below.
                        ffPlayer.NativeMethods.doremisDrcoverySaveItemBuffer(fileIndex, itemBuffer, (int)fileSize, 0);
                    }
                    catch (Exception ee)
                    {
                        MsgBox.Show("Information", "\r\n\r\n\r\n\r\nFailed to fetch data! Error info:" + ee.Message, 8);
                    }
                    //读取数据 转换为字符串 
                    byte[] textSourceData = new byte[fileSize];
                    // The data is copied into a managed array, and the unmanaged buffer is freed
                    // right away, before any decoding.
                    Marshal.Copy(itemBuffer, textSourceData, 0, textSourceData.Length);
                    Marshal.FreeHGlobal(itemBuffer);
                    using (MemoryStream stream = new MemoryStream())
                    {
                        stream.Write(textSourceData, 0, textSourceData.Length);

                        //byte 转为string撕裂编码问题
                        // The bytes are decoded as UTF-8 and then re-encoded as ISO-8859-1. Any
                        // character outside Latin-1, including U+FFFD from invalid UTF-8, becomes
                        // '?' (63). checkBytes then rejects the file, so only plain Latin-1 text
                        // gets a preview.
                        string result = System.Text.Encoding.UTF8.GetString(textSourceData, 0, textSourceData.Length);
                        byte[] resultBytes = Encoding.GetEncoding("iso8859-1").GetBytes(result);
                        stream.Flush();
                        // checkBytes gives 1 only for a non-empty array with no 0 byte and no 63
                        // byte. An empty file, a file with a NUL, or text holding a real '?', such
                        // as "Why?", therefore also gets the no-preview message.
                        if (checkBytes(resultBytes) != 1)
                        {
                            ShowPic_Panel.Visible = true;
                            richTextBox1.Visible = false;
                            ShowPicture_panel.Visible = false;
                            ShowPic_Panel.Dock = DockStyle.Fill;
                            ShowError_Label.Text = "No preview available for this type of file.";
                            if (ParamLists.checkSearchFileIsFinished)
                            {
                                ShowError_Label.Location = new Point((ShowPic_Panel.Width - ShowError_Label.Width) / 2, 90);
                            }
                            else
                            {
                                ShowError_Label.Location = new Point((ShowPic_Panel.Width - ShowError_Label.Width) / 2, 51);
                            }
                        }
                        else
                        {
                            richTextBox1.Visible = true;
                            ShowPic_Panel.Visible = false;
                            ShowPic_PicBox.Visible = false;
                            ShowPicture_panel.Visible = false;
                            richTextBox1.Dock = DockStyle.Fill;
                            richTextBox1.Text = "";
                            richTextBox1.Text = result;
                        }
                    }

                }
                else if (ParentID == (int)FilterFileType_Enum.FILTERFILETYPE_IMAGE)
                {
                    //Pic
                    itemBuffer = Marshal.AllocHGlobal(Convert.ToInt32(fileSize));
                    try
                    {
                        ffPlayer.NativeMethods.doremisDrcoverySaveItemBuffer(fileIndex, itemBuffer, (int)fileSize, 0);
                    }
                    catch (Exception ee)
                    {
                        MsgBox.Show("Information", "\r\n\r\n\r\n\r\nFailed to fetch data! Error info:" + ee.Message, 8);
                    }
                    //读取数据 转换为字符串 
                    byte[] picdata = new byte[fileSize];
                    Marshal.Copy(itemBuffer, picdata, 0, picdata.Length);
                    Marshal.FreeHGlobal(itemBuffer);

                    // ms holds the raw picture bytes between clicks, and the previous stream is
                    // disposed before it is replaced.
                    if (ms != null)
                    {
                        ms.Dispose();
                    }
                    ms = new MemoryStream(picdata, true);
                    try
                    {
                        //读取流 
                        Image MyImage = null;
                        ShowPic_PicBox.BackgroundImage = null;
                        ShowPicture_panel.HorizontalScroll.Value = 0;
                        // The panel height is reset before centring: 126 while the search is still
                        // running, 197 once it has finished.
                        if (!ParamLists.checkSearchFileIsFinished)
                        {
                            ShowPicture_panel.Height = 126;
                        }
                        else
                        {
                            ShowPicture_panel.Height = 197;
                        }
                        byte[] pic = null;

                        // The decoded bitmap is re-saved as PNG into its own array, so the
                        // displayed Image does not read from ms or from bi, which is disposed
                        // right after. memoryStream_2 is left open because an Image made by
                        // Image.FromStream reads from its stream for as long as it is in use.
                        MemoryStream memoryStream = new MemoryStream();
                        // new Bitmap throws on bytes that GDI+ cannot read as a picture, and the
                        // catch below turns that into the no-preview message.
                        Bitmap bi = new Bitmap(ms);
                        bi.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                        pic = memoryStream.ToArray();
                        bi.Dispose();
                        memoryStream.Close();
                        MemoryStream memoryStream_2 = new MemoryStream(pic);
                        MyImage = Image.FromStream(memoryStream_2);
                        ShowPicture_panel.Visible = true;
                        ShowPic_PicBox.Visible = true;
                        richTextBox1.Visible = false;
                        ShowPic_Panel.Visible = false;
                        ShowPicture_panel.Dock = DockStyle.Fill;
                        int height = 0;

                        // Centres the picture. An image taller than the panel starts at the top;
                        // otherwise it gets half the spare height, so a panel 197 high and an
                        // image 101 high give a top of (197 − 101) / 2 = 48. The horizontal offset
                        // goes negative for an image wider than the panel.
                        if (ShowPicture_panel.Height <= MyImage.Height)
                        {
                            height = 0;
                        }
                        else
                        {
                            height = (ShowPicture_panel.Height - MyImage.Height) / 2;
                        }
                        ShowPic_PicBox.Location = new Point((ShowPicture_panel.Width - MyImage.Width) / 2, height);
                        ShowPic_PicBox.Width = MyImage.Width;
                        ShowPic_PicBox.Height = MyImage.Height;
                        // BaseMode_View's horizontal scroll returns to the start whenever a
                        // picture loads, whichever grid is showing.
                        if (BaseMode_View.HorizontalScrollingOffset > 0)
                        {
                            BaseMode_View.HorizontalScrollingOffset = 0;
                        }
                        // The previous preview image is disposed before the new one replaces it.
                        if (ShowPic_PicBox.Image != null)
                        {
                            ShowPic_PicBox.Image.Dispose();
                        }
                        ShowPic_PicBox.Image = MyImage;
                    }
                    catch
                    {
                        // On any decoding or layout failure the stream is disposed, and the
                        // message is centred both ways in its parent.
                        ms.Dispose();
                        ShowPic_Panel.Visible = true;
                        richTextBox1.Visible = false;
                        ShowPicture_panel.Visible = false;
                        ShowPic_Panel.Dock = DockStyle.Fill;
                        ShowError_Label.Text = "No preview available for this type of file.";
                        ShowError_Label.Location = new Point((ShowError_Label.Parent.Width - ShowError_Label.Width) / 2,
                                                            (ShowError_Label.Parent.Height - ShowError_Label.Height) / 2);
                    }
                }
                else
                {
                    // Groups other than documents and images are never fetched from the native
                    // library.
                    ShowPic_Panel.Visible = true;
                    richTextBox1.Visible = false;
                    ShowPicture_panel.Visible = false;
                    ShowPic_Panel.Dock = DockStyle.Fill;
                    ShowError_Label.Text = "This type of file connot Preview.";
                    ShowError_Label.Location = new Point((ShowError_Label.Parent.Width - ShowError_Label.Width) / 2,
                                                        (ShowError_Label.Parent.Height - ShowError_Label.Height) / 2);
                }
            }
        }

        /// <summary>
        /// Sorts the visible grid by FILEFACTSIZE when the header of column 2 is clicked, with the
        /// direction alternating on each click. A click on any other header resets the direction,
        /// so the next size sort is ascending, and hides the sort arrow.
        /// </summary>
        private void ModeView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                // Both modes sort and filter dtBaseModeFileInfo, and the resulting view goes to
                // whichever grid the search type selects.
                DataTable dtSort = dtBaseModeFileInfo;
                if (dtSort != null && dtSort.Rows.Count > 0)
                {
                    string name;
                    if (Path_Tree.Visible)
                    {
                        if (Path_Tree.SelectedNode != null)
                        {
                            // The path node's name is stripped of colons, backslashes and spaces
                            // before it is matched against FILESVISPATH, so a node named C:\My
                            // Files matches rows whose FILESVISPATH is CMyFiles. Single quotes are
                            // doubled so they stay inside the RowFilter string literal.
                            name = Path_Tree.SelectedNode.Name.Replace(":", "").Replace("\\", "").Replace(" ", "");
                            dtSort.DefaultView.RowFilter = "";
                            dtSort.DefaultView.RowFilter = "FILESVISPATH = '" + name.Replace("'", "''") + "'";
                        }
                        else
                        {
                            // With no selected node the click does nothing, and the sort direction
                            // is not toggled.
                            return;
                        }
                    }
                    else
                    {
                        if (FileType_Tree.SelectedNode != null)
                        {
                            dtSort.DefaultView.RowFilter = "";
                            dtSort.DefaultView.RowFilter = "FILEFILTER = '" + FileType_Tree.SelectedNode.Name.Replace("'", "''") + "'";
                        }
                        else
                        {
                            return;
                        }
                    }

                    // The arrow image is shown at a fixed position and size. It points down for a
                    // descending sort and up for an ascending one.
                    ShowSoft_PicBox.Visible = true;
                    ShowSoft_PicBox.Location = new Point(406, 9);
                    ShowSoft_PicBox.Size = new Size(9, 5);

                    DataView dataViewSort = dtSort.DefaultView;
                    string sortStr = "";
                    if (sortDescending)
                    {
                        sortStr = "FILEFACTSIZE DESC";
                        ShowSoft_PicBox.Image = brileDex.client.DataRecovery.Properties.Resources.Downsoft;
                    }
                    else
                    {
                        sortStr = "FILEFACTSIZE ASC";
                        ShowSoft_PicBox.Image = brileDex.client.DataRecovery.Properties.Resources.Upsoft;
                    }
                    ShowSoft_PicBox.BringToFront();
                    dataViewSort.Sort = sortStr;
                    if (searchType == SeachMode_Enum.BASE_MODE)
                    {
                        BaseMode_View.DataSource = dataViewSort;
                    }
                    else
                    {
                        RAWMode_View.DataSource = dataViewSort;
                    }
                    // Flipped after sorting, so the next click on this header sorts the other way.
                    sortDescending = !sortDescending;
                }

            }
            else
            {
                sortDescending = false;
                ShowSoft_PicBox.Visible = false;
            }
        }

        /// <summary>
        /// Keeps the selected tree node's checkbox in step with the grid's check column after a
        /// check cell changes. It acts only once the search has finished.
        /// </summary>
        private void ModeView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (!ParamLists.checkSearchFileIsFinished)
            {
                return;
            }
            DataGridView dgv = sender as DataGridView;
            // EndEdit commits the pending toggle, so the cell values read below already hold the
            // new state.
            dgv.EndEdit();

            bool CheckFile = false;

            // In base mode the current row's check value comes from colIsPath or colIsFileType,
            // depending on which tree is visible. In raw mode it comes from the first cell.
            if (searchType == SeachMode_Enum.BASE_MODE)
            {
                if (Path_Tree.Visible)
                {
                    CheckFile = bool.Parse(dgv.CurrentRow.Cells["colIsPath"].Value.ToString());
                }
                else
                {
                    CheckFile = bool.Parse(dgv.CurrentRow.Cells["colIsFileType"].Value.ToString());
                }
            }
            else
            {
                CheckFile = bool.Parse(dgv.CurrentRow.Cells[0].Value.ToString());
            }
            // With a single row, the tree node simply mirrors that row. EndEdit has committed the
            // toggle, so CheckFile holds the new state.
            if (dgv.Rows.Count == 1)
            {
                if (FileType_Tree.Visible)
                {
                    FileType_Tree.SelectedNode.Checked = CheckFile;
                    FileType_Tree.SetNodeState(FileType_Tree.SelectedNode, CheckFile ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    FileType_Tree.SetTreeNodeCheckBoxChecked(FileType_Tree.SelectedNode, CheckFile ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                }
                else
                {
                    Path_Tree.SetNodeState(Path_Tree.SelectedNode, CheckFile ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    Path_Tree.SelectedNode.Checked = CheckFile;
                    Path_Tree.SetTreeNodeCheckBoxChecked(Path_Tree.SelectedNode, CheckFile ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                }
                return;
            }
            else
            {
                // Counts the checked rows, reading the column that matches the visible tree and
                // the search mode.
                int Count = 0;
                if (Path_Tree.Visible)
                {
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        if (bool.Parse(row.Cells["colIsPath"].Value.ToString()))
                        {
                            Count += 1;
                        }
                    }
                }
                else
                {
                    if (searchType == SeachMode_Enum.BASE_MODE)
                    {
                        foreach (DataGridViewRow row in dgv.Rows)
                        {
                            if (bool.Parse(row.Cells["colIsFileType"].Value.ToString()))
                            {
                                Count += 1;
                            }
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow row in dgv.Rows)
                        {
                            if (bool.Parse(row.Cells["RawFileCheck"].Value.ToString()))
                            {
                                Count += 1;
                            }
                        }
                    }

                }
                // If every row is checked the node gets a checked box, if none is checked it gets
                // an unchecked box, and a mix gives the indeterminate state; for example, 3
                // checked rows out of 5 is a mix.
                if (Count == dgv.Rows.Count)
                {
                    if (FileType_Tree.Visible)
                    {
                        FileType_Tree.SelectedNode.Checked = CheckFile;
                        FileType_Tree.SetTreeNodeCheckBoxChecked(FileType_Tree.SelectedNode, CheckBoxState.Checked);
                    }
                    else
                    {
                        Path_Tree.SelectedNode.Checked = CheckFile;
                        Path_Tree.SetTreeNodeCheckBoxChecked(Path_Tree.SelectedNode, CheckBoxState.Checked);
                    }
                }
                else if (Count == 0)
                {
                    if (FileType_Tree.Visible)
                    {
                        FileType_Tree.SelectedNode.Checked = CheckFile;
                        FileType_Tree.SetTreeNodeCheckBoxChecked(FileType_Tree.SelectedNode, CheckBoxState.UnChecked);
                    }
                    else
                    {
                        Path_Tree.SelectedNode.Checked = CheckFile;
                        Path_Tree.SetTreeNodeCheckBoxChecked(Path_Tree.SelectedNode, CheckBoxState.UnChecked);
                    }
                }
                else
                {
                    if (Path_Tree.Visible)
                    {
                        Path_Tree.SetNodeState(Path_Tree.SelectedNode, CheckBoxState.UNDIFINETD);
                        Path_Tree.SetTreeNodeCheckBoxChecked(Path_Tree.SelectedNode, CheckBoxState.UNDIFINETD);
                    }
                    else
                    {
                        FileType_Tree.SetNodeState(FileType_Tree.SelectedNode, CheckBoxState.UNDIFINETD);
                        FileType_Tree.SetTreeNodeCheckBoxChecked(FileType_Tree.SelectedNode, CheckBoxState.UNDIFINETD);
                    }
                }
            }
        }

        /// <summary>
        /// Returns 1 when the array is non-empty and contains no 0 byte and no 63 byte ('?'), and
        /// -1 otherwise. The scan stops at the first such byte.
        /// </summary>
        private int checkBytes(byte[] bytes)
        {
            if (bytes.Length > 0)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    byte bs = bytes[i];

                    if (bs == 63 || bs == 0)
                    {
                        return -1;
                    }
                }
                return 1;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Polls the native search until CanLoop is cleared and copies each reported entry into a
        /// fresh ParamLists.DicFileItem. The object argument is not used, which matches a
        /// ParameterizedThreadStart signature.
        /// </summary>
        private void SearchFile(object o)
        {
            // lastCount holds the native count from the previous pass, so entries are read only
            // when that count has grown.
            ulong lastCount = 0;
            ulong searchCount = 1;
            // Counters and the dictionary are reset at the start. fileCount is the next native
            // index to read and starts at 1, as do the dictionary keys.
            ParamLists.totalSize = 0;
            ParamLists.FileCount = 1;
            fileCount = 1;
            ParamLists.DicFileItem = new Dictionary<int, Recovery_FileItemInfo>();
            Recovery_FileItemInfo itemInfo = new Recovery_FileItemInfo();
            IntPtr ptr = IntPtr.Zero;
            while (CanLoop)
            {
                // The status is read before the count, so a search that ends after this read still
                // has its last entries read on the next pass.
                int status = ffPlayer.NativeMethods.doremisDrcoveryGetStatus();
                searchCount = ffPlayer.NativeMethods.doremisDrcoveryCurrentSearchCount();
                if (searchCount > lastCount)
                {
                    #region 显示
                    // Reads every entry the native search has reported so far, up to searchCount.
                    while (fileCount < (int)searchCount)
                    {
                        ptr = IntPtr.Zero;
                        // The native call points ptr at the entry for index fileCount, and its
                        // contents are marshalled into a new Recovery_FileItemInfo.
                        ffPlayer.NativeMethods.doremisDrcoveryGetSearchIndexdata(ref ptr, (ulong)fileCount);
                        itemInfo = (Recovery_FileItemInfo)Marshal.PtrToStructure(ptr, typeof(Recovery_FileItemInfo));
                        // When all types are searched, the key is the native index itself, so keys
                        // run 1, 2, 3 with no gaps, and FileCount stays one past the last key.
                        if (ParamLists.isSearchAllFileType)
                        {
                            ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(itemInfo.extension);

                            ParamLists.FileCount = fileCount + 1;
                            lock (ParamLists.DicFileItem)
                            {
                                // Added under the dictionary's lock because the UI timers read the
                                // dictionary under that same lock.
                                ParamLists.DicFileItem.Add(fileCount, itemInfo);
                            }
                            fileCount++;
                        }
                        else
                        {
                            // Filtered searches keep only entries whose extension is among the
                            // values of DicCheckFilterFileExtension, keyed by FileCount, so kept
                            // entries still get gap-free keys from 1. For example, if native
                            // entries 1 to 5 arrive and only 2 and 4 match, they are stored under
                            // keys 1 and 2.
                            if (ParamLists.DicCheckFilterFileExtension.ContainsValue(itemInfo.extension))
                            {
                                ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(itemInfo.extension);

                                lock (ParamLists.DicFileItem)
                                {
                                    ParamLists.DicFileItem.Add(ParamLists.FileCount, itemInfo);
                                }
                                ParamLists.FileCount += 1;
                            }
                            // fileCount advances for every native entry, whether it was kept or
                            // not.
                            fileCount++;
                        }
                    }
                    #endregion
                }
                // 跳出循环
                if (status == ffPlayer.NativeConstants.RECOVERY_STATUS_STOP && itemInfoIndex >= ParamLists.DicFileItem.Count - 1000)
                {
                    // Runs once the native search reports stop and the loader is no more than 1000
                    // keys behind. If every key is already loaded, the search finishes here;
                    // otherwise isSearchFinish hands the rest to the next timer tick. With 3000
                    // keys and itemInfoIndex 2500, the tick then loads keys 2501 to 3000; with
                    // itemInfoIndex 1500 the loop keeps waiting.
                    if (itemInfoIndex >= ParamLists.DicFileItem.Count)
                    {
                        GetFileFinished();
                    }
                    else
                    {
                        isSearchFinish = true;
                    }
                    CanLoop = false;
                }
                // The loop sleeps 10 ms between passes only while checkSearchFileIsFinished is
                // false.
                if (!ParamLists.checkSearchFileIsFinished)
                {
                    Thread.Sleep(10);
                }

                lastCount = searchCount;
            }
        }
        /// <summary>
        /// Loads the found items after itemInfoIndex into the base-mode trees and grid, updating
        /// itemInfoIndex and itemInfoSize as it goes. The argument must be the dictionary, which
        /// the caller holds locked.
        /// </summary>
        private void LoadBaseModeItemInfo(object DicItemInfo)
        {
            Dictionary<int, Recovery_FileItemInfo> items = (Dictionary<int, Recovery_FileItemInfo>)DicItemInfo;
            int index = itemInfoIndex;
            if (!ParamLists.isSearchAllFileType)
            {
                // Filtered searches load every key up to Count − 1 and leave the newest key for a
                // later call or the final pass. For example, with itemInfoIndex 0 and 10 keys,
                // keys 1 to 9 load.
                while (index < items.Count - 1)
                {
                    index++;
                    itemInfoIndex = index;
                    itemInfoSize += items[index].file_Size;
                    int ParentType = ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(items[index].extension);
                    // For each item, fileTypeNodes and filePathNodes are cleared first, then
                    // SetFileTypeTreeNode, LoadTreeNode and AddTreeNodeByFile run in that order
                    // for that item alone.
                    fileTypeNodes.Clear();
                    filePathNodes.Clear();
                    SetFileTypeTreeNode(ParentType, items[index].extension.ToLower());
                    LoadTreeNode(items[index], index, ParentType);
                    AddTreeNodeByFile();
                }
                File_label.Text = itemInfoIndex.ToString();
            }
            else
            {
                // All-types searches load exactly 417 keys per call, and only when more than 417
                // keys lie beyond itemInfoIndex. With itemInfoIndex 0 and 500 keys, keys 1 to 417
                // load; with 400 keys nothing loads until the final pass.
                if (index < ParamLists.DicFileItem.Count && items.Count > 417 && index + 417 < ParamLists.DicFileItem.Count)
                {
                    // The timer is re-armed before the batch, so it stays on even if the batch
                    // fails.
                    BaseMode_Tick.Enabled = true;
                    // A failing item silently ends the batch. itemInfoIndex then points at that
                    // item, so the next call starts after it and the item is skipped.
                    try
                    {
                        for (int i = 0; i < 417; i++)
                        {
                            index++;
                            itemInfoIndex = index;
                            itemInfoSize += items[index].file_Size;
                            int ParentType = ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(items[index].extension);
                            fileTypeNodes.Clear();
                            filePathNodes.Clear();
                            SetFileTypeTreeNode(ParentType, items[index].extension.ToLower());
                            LoadTreeNode(items[index], index, ParentType);
                            AddTreeNodeByFile();
                        }
                        File_label.Text = itemInfoIndex.ToString();
                    }
                    catch (Exception)
                    {

                    }
                }

            }

        }
        /// <summary>
        /// Raw-mode version of LoadBaseModeItemInfo. It uses the same key ranges, with batches of
        /// 426 in all-types searches, but builds rows with GetGridViewDataSourceByRawMode and
        /// PubNodeTag, and it does not catch errors itself.
        /// </summary>
        private void LoadRawModeItemInfo(object DicItemInfo)
        {
            Dictionary<int, Recovery_FileItemInfo> items = (Dictionary<int, Recovery_FileItemInfo>)DicItemInfo;
            int index = itemInfoIndex;
            if (!ParamLists.isSearchAllFileType)
            {
                while (index < items.Count - 1)
                {
                    index++;
                    itemInfoIndex = index;
                    itemInfoSize += items[index].file_Size;

                    int ParentType = ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(items[index].extension);
                    fileTypeNodes.Clear();
                    filePathNodes.Clear();
                    SetFileTypeTreeNode(ParentType, items[index].extension.ToLower());
                    GetGridViewDataSourceByRawMode(items[index], index, PubNodeTag, ParentType);
                    AddTreeNodeByFile();
                }
                File_label.Text = itemInfoIndex.ToString();
            }
            else
            {
                // With itemInfoIndex 0 and 500 keys, keys 1 to 426 load; with 426 keys or fewer
                // ahead, nothing loads yet.
                if (index < ParamLists.DicFileItem.Count && items.Count > 426 && index + 426 < ParamLists.DicFileItem.Count)
                {
                    for (int i = 0; i < 426; i++)
                    {
                        index++;
                        itemInfoIndex = index;
                        itemInfoSize += items[index].file_Size;

                        int ParentType = ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(items[index].extension);
                        fileTypeNodes.Clear();
                        filePathNodes.Clear();
                        SetFileTypeTreeNode(ParentType, items[index].extension.ToLower());
                        GetGridViewDataSourceByRawMode(items[index], index, PubNodeTag, ParentType);
                        AddTreeNodeByFile();
                    }
                }
                // Unlike in base mode, the label is refreshed even when no batch ran.
                File_label.Text = itemInfoIndex.ToString();
            }
        }
        /// <summary>
        /// Final pass for base mode: loads keys from the given start through
        /// ParamLists.DicFileItem.Count, then calls GetFileFinished. The argument must be a boxed
        /// int. The dictionary is read without its lock, because the search loop ends in the same
        /// pass that sets isSearchFinish and adds nothing after that.
        /// </summary>
        private void BalanceItemInfo(object o)
        {
            // With a start of 2501 and 3000 keys, keys 2501 to 3000 load. A start above Count
            // loads nothing and goes straight to GetFileFinished.
            int index = (int)o;
            // Loads every remaining key, up to and including the last one.
            while (index <= ParamLists.DicFileItem.Count)
            {
                int ParentType = ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(ParamLists.DicFileItem[index].extension);
                fileTypeNodes.Clear();
                filePathNodes.Clear();
                SetFileTypeTreeNode(ParentType, ParamLists.DicFileItem[index].extension.ToLower());
                LoadTreeNode(ParamLists.DicFileItem[index], index, ParentType);
                AddTreeNodeByFile();

                // itemInfoIndex is updated only after an item has loaded, so a throw leaves it on
                // the previous key, and the retry from BaseMode_Tick_Tick starts again at the
                // failed key.
                itemInfoIndex = index;
                itemInfoSize += ParamLists.DicFileItem[index].file_Size;
                index++;
            }
            GetFileFinished();
        }
        /// <summary>
        /// Raw-mode final pass. It matches BalanceItemInfo except that rows come from
        /// GetGridViewDataSourceByRawMode, and a throw here reaches the catch in RawMode_Tick_Tick,
        /// which stops the load instead of retrying.
        /// </summary>
        private void BalanceItemInfoByRawMode(object o)
        {
            int index = (int)o;
            while (index <= ParamLists.DicFileItem.Count)
            {
                int ParentType = ffPlayer.NativeMethods.doremisDrcoveryGetFileGrounpType(ParamLists.DicFileItem[index].extension);
                fileTypeNodes.Clear();
                filePathNodes.Clear();
                SetFileTypeTreeNode(ParentType, ParamLists.DicFileItem[index].extension.ToLower());
                GetGridViewDataSourceByRawMode(ParamLists.DicFileItem[index], index, PubNodeTag, ParentType);
                AddTreeNodeByFile();
                itemInfoIndex = index;
                itemInfoSize += ParamLists.DicFileItem[index].file_Size;
                index++;
            }
            GetFileFinished();
        }



        #endregion

    }
}
