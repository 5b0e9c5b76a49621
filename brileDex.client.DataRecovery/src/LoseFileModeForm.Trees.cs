/*
 * Drives the two left-hand trees of the lost-file form and the grids they filter. The file-type
 * tree filters on FILEFILTER and the path tree on FILESVISPATH. Each sets a RowFilter on the base
 * or RAW DataTable and binds that table's DefaultView to the grid on show. Ticking nodes writes a
 * flag column back into the rows, reaching them either by a Select on the table or through
 * listSource, keyed by node Name. ParamLists.checkSearchFileIsFinished gates every edit until the
 * scan ends. The two tab buttons swap which tree shows and replay a click on the tree's remembered
 * node so the grid refills; SelectNodeName and rowIndex carry state between these handlers.
 */
using CustControls;
using brileDex.client.DataRecovery.Properties;
using PublicUntility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TriStateTreeView;
using UserSettingInfoManager;

namespace brileDex.client.DataRecovery
{
    public partial class LoseFileModeForm : FormBase
    {
        /// <summary>
        /// Switches to the details layout, in which the top panel is hidden. The row threshold for
        /// the column width is therefore 20, the same one the node handlers use when that panel is
        /// hidden. For example, 25 rows give width 141 and 12 rows give 158.
        /// </summary>
        private void ShowFileDetails_Button_Click(object sender, EventArgs e)
        {
            Show_FileInfo_Panel.Visible = true;
            Show_Top_Panel.Visible = false;
            // The RAW grid wins when it is visible. The Name checks below then choose which of the
            // two grids' last data column to resize.
            dradalor.Controls.viewControl viewControl = RAWMode_View.Visible ? RAWMode_View : BaseMode_View;
            if (viewControl.Rows.Count > 20)
            {
                if (viewControl.Name == "RAWMode_View")
                {
                    RAWMode_View.Columns["RawFileDisSize"].Width = 141;
                }
                else
                {
                    BaseMode_View.Columns["CREATETIME"].Width = 141;
                }
            }
            else
            {
                if (viewControl.Name == "RAWMode_View")
                {
                    RAWMode_View.Columns["RawFileDisSize"].Width = 158;
                }
                else
                {
                    BaseMode_View.Columns["CREATETIME"].Width = 158;
                }
            }
            // The active details button gets one image for every interactive state, while the
            // preview button gets back its separate normal, hover and pressed images.
            ShowFileDetails_Button.ButtonBackground.Default = Resources.details_3;
            ShowFileDetails_Button.ButtonBackground.MouseEnter = Resources.details_3;
            ShowFileDetails_Button.ButtonBackground.MouseDown = Resources.details_3;
            ShowFileDetails_Button.ButtonBackground.Selected = Resources.details_3;
            ShowFileDetails_Button.ButtonBackground.Disabled = Resources.preview_4;

            ShowFilePreview_Button.ButtonBackground.Default = Resources.preview_1;
            ShowFilePreview_Button.ButtonBackground.MouseEnter = Resources.preview_2;
            ShowFilePreview_Button.ButtonBackground.MouseDown = Resources.preview_3;
            ShowFilePreview_Button.ButtonBackground.Selected = Resources.preview_2;
            ShowFilePreview_Button.ButtonBackground.Disabled = Resources.preview_4;
        }

        /// <summary>
        /// Clearing SelectNodeName means a later path-tree click or replay is not treated as a
        /// repeat, so Path_Tree_NodeMouseClick filters the grid again instead of returning early.
        /// </summary>
        private void FileType_Button_Click(object sender, EventArgs e)
        {
            Path_Tree.Visible = false;
            FileType_Tree.Visible = true;
            SelectNodeName = "";
            if (FileType_Tree.SelectedNode != null)
            {
                // Replays a left click on the remembered node so the grid shows that node's files
                // again. Passing a null sender works because the node handler never reads it.
                TreeNodeMouseClickEventArgs t = new TreeNodeMouseClickEventArgs(FileType_Tree.SelectedNode, System.Windows.Forms.MouseButtons.Left, 1, 0, 0);
                FileType_Tree_NodeMouseClick(null, t);
            }
            else
            {
                // 根据哪个显示出来选择源数据表
                DataTable tbSourceAddFile = BaseMode_View.Visible ? dtBaseModeFileInfo : dtRAWModeFileInfo;
                // The filter 1 > 1 holds for no row, so the grid stays empty until a node is
                // picked.
                tbSourceAddFile.DefaultView.RowFilter = "1 > 1";
                if (BaseMode_View.Visible)
                    BaseMode_View.DataSource = tbSourceAddFile.DefaultView;
                else
                    RAWMode_View.DataSource = tbSourceAddFile;
            }
            // While the scan runs, the grid shows the file-type checkbox column, and both checkbox
            // columns plus the RAW check column are made read-only, so no selection can change
            // mid-scan.
            if (!ParamLists.checkSearchFileIsFinished)
            {
                this.BaseMode_View.Columns["colIsFileType"].Visible = true;
                this.BaseMode_View.Columns["colIsPath"].Visible = false;
                this.BaseMode_View.Columns["colIsPath"].ReadOnly = true;
                this.BaseMode_View.Columns["colIsFileType"].ReadOnly = true;
                this.RAWMode_View.Columns["RawFileCheck"].ReadOnly = true;
            }
            // The active tab button uses two_c in every state, and the other button gets its
            // normal one_a to one_d set. Invalidate makes both repaint with the new images
            // straight away.
            FileType_Button.ButtonBackground.Default = Resources.two_c;
            FileType_Button.ButtonBackground.MouseEnter = Resources.two_c;
            FileType_Button.ButtonBackground.Selected = Resources.two_c;
            FileType_Button.ButtonBackground.MouseDown = Resources.two_c;
            FileType_Button.ButtonBackground.Disabled = Resources.two_c;

            Path_Button.ButtonBackground.Default = Resources.one_a;
            Path_Button.ButtonBackground.MouseEnter = Resources.one_b;
            Path_Button.ButtonBackground.MouseDown = Resources.one_c;
            Path_Button.ButtonBackground.Selected = Resources.one_b;
            Path_Button.ButtonBackground.Disabled = Resources.one_d;
            Path_Button.Invalidate();
            FileType_Button.Invalidate();
        }

        /// <summary>
        /// A node with children is a category, so the grid is emptied. A leaf shows the rows whose
        /// FILEFILTER equals the node Name. Icons come from Tags: a top-level node uses its own
        /// Tag, and its children use the parent's Tag plus 7.
        /// </summary>
        private void FileType_Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The selection is set here because this handler is also called from
            // FileType_Button_Click with built event args.
            FileType_Tree.SelectedNode = e.Node;
            // 根据哪个显示出来选择源数据表
            DataTable tbSourceAddFile = BaseMode_View.Visible ? dtBaseModeFileInfo : dtRAWModeFileInfo;
            this.BaseMode_View.Columns["colIsFileType"].Visible = true;
            this.BaseMode_View.Columns["colIsPath"].Visible = false;

            // Category nodes return before rowIndex is reset, so rowIndex keeps its earlier value
            // in that case.
            if (e.Node.Nodes.Count > 0)
            {
                if (e.Node.Parent != null)
                {
                    // For example, a child of a top-level node tagged 3 gets selected image 10.
                    // This branch lies outside the try below, so the Tag must parse as an integer
                    // here.
                    e.Node.SelectedImageIndex = Convert.ToInt32(e.Node.Parent.Tag.ToString()) + 7;
                }
                else
                {
                    e.Node.SelectedImageIndex = Convert.ToInt32(e.Node.Tag.ToString());
                }

                tbSourceAddFile.DefaultView.RowFilter = "1 > 1";
                if (BaseMode_View.Visible)
                    BaseMode_View.DataSource = tbSourceAddFile.DefaultView;
                else
                    RAWMode_View.DataSource = tbSourceAddFile.DefaultView;
                return;
            }
            else
            {
                #region 显示当前类型的文件列表

                // Any exception below is swallowed by the empty catch. The filter, widths and
                // label may then keep whatever values they had reached.
                try
                {
                    if (e.Node.Parent != null)
                    {
                        if (e.Node.Parent.Parent != null)
                        {
                            // Nodes two levels down reuse their parent's image index rather than a
                            // Tag-based one.
                            e.Node.SelectedImageIndex = e.Node.Parent.ImageIndex;
                        }
                        else
                        {
                            e.Node.SelectedImageIndex = int.Parse(e.Node.Parent.Tag.ToString()) + 7;
                        }
                    }
                    else
                    {
                        e.Node.ImageIndex = int.Parse(e.Node.Tag.ToString());
                    }

                    // Both trees share the base table's DefaultView, so this filter replaces any
                    // path filter set earlier.
                    tbSourceAddFile.DefaultView.RowFilter = "FILEFILTER = '" + e.Node.Name + "'";

                    // The grid here is chosen by search mode, not by visibility, and both grids'
                    // Visible flags are forced to match that mode.
                    if (searchType == SeachMode_Enum.BASE_MODE)
                    {
                        this.BaseMode_View.Visible = true;
                        this.RAWMode_View.Visible = false;
                        BaseMode_View.DataSource = tbSourceAddFile.DefaultView;
                        this.BaseMode_View.Columns["colIsFileType"].Visible = true;
                        this.BaseMode_View.Columns["colIsPath"].Visible = false;

                        // With the top panel shown the threshold is 11 rows, otherwise 20. More
                        // rows than that give width 141, else 158. For example, 12 rows give 141
                        // with the panel shown but 158 with it hidden.
                        if (Show_Top_Panel.Visible==true)
                        {
                            if (BaseMode_View.Rows.Count > 11)
                            {
                                BaseMode_View.Columns["CREATETIME"].Width = 141;
                            }
                            else
                            {
                                BaseMode_View.Columns["CREATETIME"].Width = 158;
                            }
                        }
                        else
                        {
                            if (BaseMode_View.Rows.Count > 20)
                            {
                                BaseMode_View.Columns["CREATETIME"].Width = 141;
                            }
                            else
                            {
                                BaseMode_View.Columns["CREATETIME"].Width = 158;
                            }
                        }

                        // Rows.Count is read after the rebind, so it counts the filtered rows
                        // only.
                        treeNodeCount_Lable.Text = BaseMode_View.Rows.Count + " file(s) of total are in the current node.";
                    }
                    else
                    {
                        // RAW mode repeats the base steps, with RawFileDisSize as the column that
                        // is resized.
                        this.BaseMode_View.Visible = false;
                        this.RAWMode_View.Visible = true;
                        RAWMode_View.DataSource = tbSourceAddFile.DefaultView;
                        if (Show_Top_Panel.Visible == true)
                        {
                            if (RAWMode_View.Rows.Count > 11)
                            {
                                RAWMode_View.Columns["RawFileDisSize"].Width = 141;
                            }
                            else
                            {
                                RAWMode_View.Columns["RawFileDisSize"].Width = 158;
                            }
                        }
                        else
                        {
                            if (RAWMode_View.Rows.Count > 20)
                            {
                                RAWMode_View.Columns["RawFileDisSize"].Width = 141;
                            }
                            else
                            {
                                RAWMode_View.Columns["RawFileDisSize"].Width = 158;
                            }
                        }

                        treeNodeCount_Lable.Text = RAWMode_View.Rows.Count + " file(s) of total are in the current node.";
                    }
                }
                catch { }
                #endregion
            }
            // rowIndex goes back to -1 after a leaf's rows are shown, or after an exception was
            // swallowed.
            rowIndex = -1;
        }

        /// <summary>
        /// Blocks clicks on the file-type tree while the scan is unfinished by setting IsCanClick
        /// to false, and allows them once it is done.
        /// </summary>
        private void FileType_Tree_myClick(New_EventArgs e)
        {
            if (!ParamLists.checkSearchFileIsFinished)
            {
                e.IsCanClick = false;
                return;
            }
            e.IsCanClick = true;
        }

        /// <summary>
        /// Owner draw first paints each node's bounds white. Only a node whose state equals
        /// Selected exactly gets a dark blue fill and white text. A selected node that also carries
        /// another flag, such as Focused, falls to the default drawing.
        /// </summary>
        private void FileType_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, e.Node.Bounds);

            if ((e.State == TreeNodeStates.Selected))
            {
                e.Graphics.FillRectangle(Brushes.DarkBlue, new Rectangle(e.Node.Bounds.Left, e.Node.Bounds.Top, e.Node.Bounds.Width, e.Node.Bounds.Height));
                // The text rectangle is widened by 2 pixels on each side, horizontally only.
                e.Graphics.DrawString(e.Node.Text, FileType_Tree.Font, Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
            }
            else
            {
                e.DrawDefault = true;
            }
        }
        /// <summary>
        /// Mirrors FileType_Button_Click for the path tree, but leaves SelectNodeName as it is.
        /// </summary>
        private void Path_Button_Click(object sender, EventArgs e)
        {
            FileType_Tree.Visible = false;
            Path_Tree.Visible = true;
            if (Path_Tree.SelectedNode != null)
            {
                // If the file-type tab ran since the last path click, SelectNodeName is empty and
                // the folder filter is applied again. Otherwise the repeat check in
                // Path_Tree_NodeMouseClick returns early, and the file-type filter set since then
                // stays.
                TreeNodeMouseClickEventArgs t = new TreeNodeMouseClickEventArgs(Path_Tree.SelectedNode, System.Windows.Forms.MouseButtons.Left, 1, 0, 0);
                Path_Tree_NodeMouseClick(null, t);
            }
            else
            {
                // 根据哪个显示出来选择源数据表
                DataTable tbSourceAddFile = BaseMode_View.Visible ? dtBaseModeFileInfo : dtRAWModeFileInfo;
                // Only the base grid is rebound, because the path tree filters base-mode data
                // only.
                tbSourceAddFile.DefaultView.RowFilter = "1 > 1";
                if (BaseMode_View.Visible)
                    BaseMode_View.DataSource = tbSourceAddFile.DefaultView;
            }
            // The path checkbox column is shown by default, but while the scan runs the lines
            // below show the file-type column instead and lock both.
            this.BaseMode_View.Columns["colIsPath"].Visible = true;
            this.BaseMode_View.Columns["colIsFileType"].Visible = false;

            if (!ParamLists.checkSearchFileIsFinished)
            {
                this.BaseMode_View.Columns["colIsFileType"].Visible = true;
                this.BaseMode_View.Columns["colIsPath"].Visible = false;

                this.BaseMode_View.Columns["colIsPath"].ReadOnly = true;
                this.BaseMode_View.Columns["colIsFileType"].ReadOnly = true;
                this.RAWMode_View.Columns["RawFileCheck"].ReadOnly = true;

            }
            Path_Button.ButtonBackground.Default = Resources.two_c;
            Path_Button.ButtonBackground.MouseEnter = Resources.two_c;
            Path_Button.ButtonBackground.MouseDown = Resources.two_c;
            Path_Button.ButtonBackground.Selected = Resources.two_c;
            Path_Button.ButtonBackground.Disabled = Resources.two_c;
            FileType_Button.ButtonBackground.Default = Resources.one_a;
            FileType_Button.ButtonBackground.MouseEnter = Resources.one_b;
            FileType_Button.ButtonBackground.MouseDown = Resources.one_c;
            FileType_Button.ButtonBackground.Selected = Resources.one_b;
            FileType_Button.ButtonBackground.Disabled = Resources.one_d;
            Path_Button.Invalidate();
            FileType_Button.Invalidate();
        }

        /// <summary>
        /// Ticking a folder marks every base-mode row that lies in that folder or below it.
        /// Intermediate states and unfinished scans change no data.
        /// </summary>
        private void Path_Tree_CheckBoxStateChanged(object sender, CheckBoxStateChangedEventArgs e)
        {
            // The root icon is 0 and other folders use 1. Icons are set before the scan check, so
            // they change even mid-scan.
            if (e.Node.Parent != null)
            {
                e.Node.SelectedImageIndex = 1;
            }
            else
            {
                e.Node.SelectedImageIndex = 0;
            }
            if (!ParamLists.checkSearchFileIsFinished)
                return;
            if (e.State == CheckBoxState.UNDIFINETD)
                return;

            // The key strips colons, backslashes and spaces, so C:\My Docs becomes CMyDocs. Single
            // quotes are doubled for the filter syntax, and the trailing % catches the folder and
            // every path whose key starts with it.
            string strNodeName = e.Node.Name.Replace(":", "").Replace(@"\", "").Replace(" ", "");
            DataRow[] SelectPathRows = dtBaseModeFileInfo.Select("FILESVISPATH  like '" + strNodeName.Replace("'", "''") + "%'");

            // For example, for node C:\Data, the row C:\Data2\x has key CData2x and passes the
            // LIKE. Its test string CData2\x\ does not start with CData\, so it is skipped.
            foreach (DataRow rWithFileInfoPath in SelectPathRows)
            {
                // The stripped key of a sibling folder whose name begins with this one's matches
                // too, so the row's own path, with its backslashes, must lie under the node.
                if ((rWithFileInfoPath["FILESPATH"].ToString().Replace(":", "").Replace(" ", "") + @"\").StartsWith(e.Node.Name.Replace(":", "").Replace(" ", "") + @"\"))
                    rWithFileInfoPath["FILEISPATH"] = e.Node.Checked;
            }

            // The node is then set to the same fully checked or unchecked value that was written
            // into the rows.
            this.Path_Tree.SetNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
            // Rebinding lets the grid show the changed FILEISPATH values.
            this.BaseMode_View.DataSource = dtBaseModeFileInfo.DefaultView;
        }

        private void Path_Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Parent != null)
            {
                e.Node.SelectedImageIndex = 1;
            }
            else
            {
                e.Node.SelectedImageIndex = 0;
            }
            // A repeated click on the same node returns without refiltering. The selection, icon
            // and rowIndex are not updated either. Nodes are told apart by Name, the full path,
            // as folders of one name may sit under different parents.
            if (SelectNodeName == e.Node.Name) return;
            SelectNodeName = e.Node.Name;
            if (e.Node.Name != null)
            {


                this.BaseMode_View.Columns["colIsFileType"].Visible = false;
                this.BaseMode_View.Columns["colIsPath"].Visible = true;

                // The key is built the same way as in the checkbox handler, but compared for
                // equality. For example, C:\Data shows only rows whose FILESVISPATH is CData, not
                // rows from its subfolders.
                string strNodeName = e.Node.Name.Replace(":", "").Replace(@"\", "").Replace(" ", "");

                DataTable tbSourceAddFile = dtBaseModeFileInfo;

                tbSourceAddFile.DefaultView.RowFilter = "";

                // This replaces any file-type filter on the shared base DefaultView.
                tbSourceAddFile.DefaultView.RowFilter = "FILESVISPATH = '" + strNodeName.Replace("'", "''") + "'";

                BaseMode_View.DataSource = tbSourceAddFile.DefaultView;




                // These are the same 11-row and 20-row thresholds as the file-type tree, but the
                // path view sizes CREATETIME to 263 or 280.
                if (Show_Top_Panel.Visible == true)
                {
                    if (BaseMode_View.Rows.Count > 11)
                    {
                        BaseMode_View.Columns["CREATETIME"].Width = 263;
                    }
                    else
                    {
                        BaseMode_View.Columns["CREATETIME"].Width = 280;
                    }
                }
                else
                {
                    if (BaseMode_View.Rows.Count > 20)
                    {
                        BaseMode_View.Columns["CREATETIME"].Width = 263;
                    }
                    else
                    {
                        BaseMode_View.Columns["CREATETIME"].Width = 280;
                    }
                }

                treeNodeCount_Lable.Text = BaseMode_View.Rows.Count + " files of total are in the current node.";

                // This runs after the rebind, so it works on the filtered rows now in the grid.
                SetDataViewCellBackColor(BaseMode_View);
                tbSourceAddFile.Dispose();
            }

            // The selection is set after filtering, including when the click was replayed by
            // Path_Button_Click.
            Path_Tree.SelectedNode = e.Node;


            rowIndex = -1;
        }

        /// <summary>
        /// Uses the same gate as the file-type tree: clicks are refused until the scan has
        /// finished.
        /// </summary>
        private void Path_Tree_myClick(New_EventArgs e)
        {
            if (!ParamLists.checkSearchFileIsFinished)
            {
                e.IsCanClick = false;
                return;
            }
            e.IsCanClick = true;
        }

        /// <summary>
        /// On leaving the tree, the selected node keeps a blue fill with white text.
        /// Tree_BeforeSelect removes those colours from the old node before the selection moves, so
        /// at most one node carries them.
        /// </summary>
        private void Tree_Leave(object sender, EventArgs e)
        {
            TriStateTreeViewCtrl tree = sender as TriStateTreeViewCtrl;
            if (tree != null && tree.SelectedNode != null)
            {
                tree.SelectedNode.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
                tree.SelectedNode.ForeColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// This resets the outgoing node to an empty back colour and black text, which undoes what
        /// Tree_Leave set.
        /// </summary>
        private void Tree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            TriStateTreeViewCtrl tree = sender as TriStateTreeViewCtrl;
            if (tree != null && tree.SelectedNode != null)
            {
                tree.SelectedNode.BackColor = System.Drawing.Color.Empty;
                tree.SelectedNode.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// After the scan, writes the selected node's Checked value into rows whose FILEEXTENSIONID
        /// matches a node Tag. A top-level node uses each direct child's Tag, and a lower node uses
        /// its own. Base mode writes FILEISFILETYPE and the other mode writes CHECK, both on
        /// dtBaseModeFileInfo. For example, a top-level node whose children are tagged 4 and 5
        /// flags rows with ids 4 and 5.
        /// </summary>
        private void FileType_Tree_Click(object sender, EventArgs e)
        {
            base.PointToClient(Control.MousePosition);

            TreeNode node = new TreeNode();
            if (node != null)
            {
                #region
                if (!ParamLists.checkSearchFileIsFinished)
                    return;

                // int.Parse needs the selected node's Tag to be an integer string. The parsed
                // number is then quoted inside the filter expression.
                DataRow[] rows = dtBaseModeFileInfo.Select("FILEEXTENSIONID  = '" + int.Parse(FileType_Tree.SelectedNode.Tag.ToString()) + "'");
                if (FileType_Tree.SelectedNode.Parent == null)
                {
                    if (searchType == SeachMode_Enum.BASE_MODE)
                    {
                        foreach (TreeNode childNode in FileType_Tree.SelectedNode.Nodes)
                        {
                            DataRow[] childRows = dtBaseModeFileInfo.Select("FILEEXTENSIONID  = '" + int.Parse(childNode.Tag.ToString()) + "'");
                            foreach (DataRow rWithFileInfo in childRows)
                            {
                                // Each selected row is compared again with the Tag as parsed
                                // integers before its flag is set.
                                if (int.Parse(rWithFileInfo["FILEEXTENSIONID"].ToString()) == int.Parse(childNode.Tag.ToString()))
                                {
                                    rWithFileInfo["FILEISFILETYPE"] = FileType_Tree.SelectedNode.Checked;
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (TreeNode childNode in FileType_Tree.SelectedNode.Nodes)
                        {
                            DataRow[] childRows = dtBaseModeFileInfo.Select("FILEEXTENSIONID  = '" + int.Parse(childNode.Tag.ToString()) + "'");
                            foreach (DataRow rWithFileInfo in childRows)
                            {
                                if (int.Parse(rWithFileInfo["FILEEXTENSIONID"].ToString()) == int.Parse(childNode.Tag.ToString()))
                                {
                                    rWithFileInfo["CHECK"] = FileType_Tree.SelectedNode.Checked;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (searchType == SeachMode_Enum.BASE_MODE)
                    {
                        foreach (DataRow rWithFileInfo in rows)
                        {
                            if (int.Parse(rWithFileInfo["FILEEXTENSIONID"].ToString()) == int.Parse(FileType_Tree.SelectedNode.Tag.ToString()))
                            {
                                rWithFileInfo["FILEISFILETYPE"] =FileType_Tree.SelectedNode.Checked;
                            }
                        }
                        return;
                    }
                    foreach (DataRow rWithFileInfo in rows)
                    {
                        if (int.Parse(rWithFileInfo["FILEEXTENSIONID"].ToString()) == int.Parse(FileType_Tree.SelectedNode.Tag.ToString()))
                        {
                            rWithFileInfo["CHECK"] = FileType_Tree.SelectedNode.Checked;
                        }
                    }
                    return;

                }

                #endregion
            }
        }


        /// <summary>
        /// After the scan, a tick on a node writes its Checked value into every row listed in
        /// listSource under the node's Name, or under its children and grandchildren. Each row is
        /// found in the mode's table by FILEINDEX with Rows.Find, which needs that table to have a
        /// primary key. Undetermined states are ignored.
        /// </summary>
        private void FileType_Tree_CheckBoxStateChanged(object sender, CheckBoxStateChangedEventArgs e)
        {
            if (!ParamLists.checkSearchFileIsFinished)
                return;

            if (e.State == CheckBoxState.UNDIFINETD)
                return;
            if (e.Node.Parent != null)
            {
                // The icon rule is the same as on click: a child uses its parent's Tag plus 7, and
                // a top-level node uses its own Tag.
                e.Node.SelectedImageIndex = Convert.ToInt32(e.Node.Parent.Tag.ToString()) + 7;
            }
            else
            {
                e.Node.SelectedImageIndex = Convert.ToInt32(e.Node.Tag.ToString());
            }



            // This one variable is reused for every row found in the loops below.
            DataRow drFileInfo = null;
            if (searchType == SeachMode_Enum.BASE_MODE)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    foreach (TreeNode tree in e.Node.Nodes)
                    {
                        // A child that has its own children is treated as a group. Only its
                        // grandchildren's listSource rows are flagged, never rows listed under the
                        // child's own name.
                        if (tree.Nodes.Count > 0)
                        {
                            foreach (TreeNode tn in tree.Nodes)
                            {
                                // Nodes with no listSource entry flag no rows, but still get their
                                // tree state set below.
                                if (listSource.ContainsKey(tn.Name))
                                {
                                    List<DataRow> drs = listSource[tn.Name];
                                    foreach (DataRow dr in drs)
                                    {
                                        drFileInfo = dtBaseModeFileInfo.Rows.Find(dr["FILEINDEX"].ToString());
                                        drFileInfo["FILEISFILETYPE"] = e.Node.Checked;
                                    }
                                }

                                FileType_Tree.SetNodeState(tn, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                            }
                        }
                        else if (listSource.ContainsKey(tree.Name))
                        {
                            List<DataRow> drs = listSource[tree.Name];
                            foreach (DataRow dr in drs)
                            {
                                drFileInfo = dtBaseModeFileInfo.Rows.Find(dr["FILEINDEX"].ToString());
                                drFileInfo["FILEISFILETYPE"] = e.Node.Checked;
                            }
                        }
                        // Each child gets the parent's final value after its grandchildren are
                        // handled.
                        FileType_Tree.SetNodeState(tree, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    }
                    FileType_Tree.SetNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                }
                else
                {
                    if (listSource.ContainsKey(e.Node.Name))
                    {
                        List<DataRow> drs = listSource[e.Node.Name];
                        foreach (DataRow dr in drs)
                        {
                            drFileInfo = dtBaseModeFileInfo.Rows.Find(dr["FILEINDEX"].ToString());
                            drFileInfo["FILEISFILETYPE"] = e.Node.Checked;
                        }
                    }
                    // A leaf updates its parent and siblings first, then its own state through
                    // both SetNodeState and SetTreeNodeState.
                    SetParentandBrotherNodeState(e.Node);

                    FileType_Tree.SetNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    FileType_Tree.SetTreeNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                }

                // Rebinding shows the new flags, and the return keeps the RAW path below from
                // running.
                BaseMode_View.DataSource = dtBaseModeFileInfo.DefaultView;
                return;
            }


            // RAW mode follows the same walk as base mode.
            if (e.Node.Nodes.Count > 0)
            {
                foreach (TreeNode tree in e.Node.Nodes)
                {
                    // In RAW mode each child's state is set before its grandchildren are visited,
                    // and the writes go to the CHECK column of dtRAWModeFileInfo.
                    FileType_Tree.SetNodeState(tree, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                    if (tree.Nodes.Count > 0)
                    {
                        foreach (TreeNode tn in tree.Nodes)
                        {
                            if (listSource.ContainsKey(tn.Name))
                            {
                                List<DataRow> drs = listSource[tn.Name];
                                foreach (DataRow dr in drs)
                                {
                                    drFileInfo = dtRAWModeFileInfo.Rows.Find(dr["FILEINDEX"].ToString());
                                    drFileInfo["CHECK"] = e.Node.Checked;
                                }
                            }

                            FileType_Tree.SetNodeState(tn, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                        }
                        // The continue skips the lookup under the child's own name, in the same
                        // way as the else if in base mode.
                        continue;
                    }
                    if (listSource.ContainsKey(tree.Name))
                    {
                        List<DataRow> drs = listSource[tree.Name];
                        foreach (DataRow dr in drs)
                        {
                            drFileInfo = dtRAWModeFileInfo.Rows.Find(dr["FILEINDEX"].ToString());
                            drFileInfo["CHECK"] = e.Node.Checked;
                        }
                    }
                }
                FileType_Tree.SetNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
            }
            else
            {
                if (listSource.ContainsKey(e.Node.Name))
                {
                    List<DataRow> drs = listSource[e.Node.Name];
                    foreach (DataRow dr in drs)
                    {
                        drFileInfo = dtRAWModeFileInfo.Rows.Find(dr["FILEINDEX"].ToString());
                        drFileInfo["CHECK"] = e.Node.Checked;
                    }
                }
                FileType_Tree.SetNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                FileType_Tree.SetTreeNodeState(e.Node, e.Node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
                // For a RAW leaf, the parent and sibling update runs after the node's own state is
                // set.
                SetParentandBrotherNodeState(e.Node);
            }
            // The RAW grid is rebound so the changed CHECK values appear.
            RAWMode_View.DataSource = dtRAWModeFileInfo.DefaultView;
        }
    }
}
