/*
 * Turns scan results into the recovery form's two trees and two grids. In the path view,
 * LoadTreeNode sorts each found file by its full path and calls GetNodeIncomplete to build its
 * folder chain. It then calls GetGridViewDataSourceByBaseMode to add a grid row. In the type view,
 * SetFileTypeTreeNode files each result under a group node, an extension node and a numbered page
 * node, and records the page in PubNodeTag and the group in ParentNodeName. The grid-row builders
 * read those fields, so the tree call must come first for each file. New tree nodes are collected
 * in fileTypeNodes and filePathNodes, and AddTreeNodeByFile moves them into the controls;
 * GetFileFinished resets the UI when the scan ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing;
using PublicUntility;
using TriStateTreeView;
using CustControls;
using dradalor.Controls;
using System.Security.Principal;
using System.Resources;

namespace brileDex.client.DataRecovery
{
    public partial class LoseFileModeForm : FormBase
    {
        /// <summary>
        /// Picks one of three cases from fullpath and passes its number as Type to the grid
        /// builder. An empty path files under Invalid Path\Missing Path (Type 1). A path whose
        /// first segment is neither the root node's text nor its first character files under
        /// Invalid Path\Incomplete Path, keeping every segment (Type 2). Otherwise the segments
        /// after the drive are hung under the path root (Type 3). Example: with root text "C:",
        /// "C:\a\b.txt" splits into ["C:","a","b.txt"], matches, and adds only the folder "a".
        /// </summary>
        private void LoadTreeNode(Recovery_FileItemInfo fileItemInfo, int Index, int fileParentExtensionId)
        {
            if (fileItemInfo.fullpath == "")
            {
                TreeNode fileRootNode = null;
                TreeNode fileRootChildNode = null;

                // The isCreate flags make sure each grouping node is built only once per scan;
                // later files find it again by Name through the tree collection's key indexer.
                if (!isCreateLoseFolder)
                {
                    // Every call in this file passes null, so FindNode[0] is always the form's
                    // NodePathParent.
                    GetTreeByParentTree(null);
                    fileRootNode = new TreeNode();
                    fileRootNode.Name = FindNode[0].Text + "\\Invalid Path";
                    fileRootNode.Text = "Invalid Path";
                    fileRootNode.Tag = "";
                    filePathNodes.Add(FindNode[0].Nodes, fileRootNode);
                    isCreateLoseFolder = true;
                }
                else
                {
                    fileRootNode = MiddleForms.losefileForm.Path_Tree.Nodes[0].Nodes[MiddleForms.losefileForm.Path_Tree.Nodes[0].Text + "\\Invalid Path"];
                }

                //如果没有创建这个结点则创建它
                if (!isCreateLoseFolderChild)
                {
                    fileRootChildNode = new TreeNode();
                    fileRootChildNode.Name = fileRootNode.Name + "\\Missing Path";
                    fileRootChildNode.Text = "Missing Path";
                    fileRootChildNode.Tag = "";
                    filePathNodes.Add(fileRootNode.Nodes, fileRootChildNode);
                    isCreateLoseFolderChild = true;
                }
                else
                {
                    fileRootChildNode = MiddleForms.losefileForm.Path_Tree.Nodes[0].Nodes[MiddleForms.losefileForm.Path_Tree.Nodes[0].Text + "\\Invalid Path"].Nodes[fileRootNode.Name + "\\Missing Path"];
                }

                // PubNodeTag is whatever page tag the type tree set last, so the row lands in that
                // page's list in listSource.
                GetGridViewDataSourceByBaseMode(fileItemInfo, 1, Index, PubNodeTag, fileParentExtensionId);

                return;
            }

            string[] NodePathList = fileItemInfo.fullpath.Split('\\');

            // Comparing with the first character too lets a drive written without its colon match,
            // e.g. "C" against root text "C:".
            if (NodePathList[0] != Path_Tree.Nodes[0].Text && NodePathList[0] != Path_Tree.Nodes[0].Text.Substring(0, 1))
            {
                TreeNode fileRootNode = null;
                TreeNode fileRootChildNode = null;
                if (!isCreateLoseFolder)
                {
                    GetTreeByParentTree(null);
                    fileRootNode = new TreeNode();
                    fileRootNode.Name = FindNode[0].Text + "\\Invalid Path";
                    fileRootNode.Text = "Invalid Path";
                    fileRootNode.Tag = "";
                    filePathNodes.Add(FindNode[0].Nodes, fileRootNode);
                    isCreateLoseFolder = true;
                }
                else
                {
                    fileRootNode = MiddleForms.losefileForm.Path_Tree.Nodes[0].Nodes[MiddleForms.losefileForm.Path_Tree.Nodes[0].Text + "\\Invalid Path"];
                }

                //如果没有创建这个结点则创建它
                if (!isCreateLoseFolderChildPath)
                {
                    fileRootChildNode = new TreeNode();
                    // Named as the else branch looks it up for the next incomplete path.
                    fileRootChildNode.Name = fileRootNode.Name + "\\Incomplete Path";
                    fileRootChildNode.Text = "Incomplete Path";
                    fileRootChildNode.Tag = "";
                    filePathNodes.Add(fileRootNode.Nodes, fileRootChildNode);
                    isCreateLoseFolderChildPath = true;
                }
                else
                {
                    fileRootChildNode = MiddleForms.losefileForm.Path_Tree.Nodes[0].Nodes[MiddleForms.losefileForm.Path_Tree.Nodes[0].Text + "\\Invalid Path"].Nodes[fileRootNode.Name + "\\Incomplete Path"];
                }

                // Starts at index 0 so the drive-like first segment also becomes a folder under
                // Incomplete Path.
                GetNodeIncomplete(fileRootChildNode, NodePathList, 0);

                GetGridViewDataSourceByBaseMode(fileItemInfo, 2, Index, PubNodeTag, fileParentExtensionId);

                return;
            }
            else
            {
                GetTreeByParentTree(null);
                // Starts at index 1 to skip the drive segment, which the root node already stands
                // for.
                GetNodeIncomplete(FindNode[0], NodePathList, 1);

                GetGridViewDataSourceByBaseMode(fileItemInfo, 3, Index, PubNodeTag, fileParentExtensionId);
                return;
            }

        }

        /// <summary>
        /// Stops the four scan timers, then re-enters itself on the UI thread if called from
        /// another thread, because the control updates below must run there.
        /// </summary>
        private void GetFileFinished()
        {
            ShowTopPanelInfo_Tick.Stop();
            BaseMode_Tick.Stop();
            timer_AddDataModifyNodeText.Stop();
            RawMode_Tick.Stop();
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Action(GetFileFinished));
                return;
            }
           
            // FileCount minus one is shown as the number of files found; itemInfoSize is the
            // running byte total formatted by ParamLists.
            Total_Label.Text = "File(s) Found:" + ParamLists.GetFileSizeString((long)itemInfoSize) + " in " + (ParamLists.FileCount - 1) + " file(s)";
            panel_progress.Visible = false;
            ShowPic_Panel.BackgroundImage = null;
            ShowPic_Panel.BackgroundImage = brileDex.client.DataRecovery.Properties.Resources.find_moren;
            // Centres the error label in its parent, e.g. parent 400 wide and label 100 wide gives
            // X = 150.
            ShowError_Label.Location = new System.Drawing.Point((ShowError_Label.Parent.Width - ShowError_Label.Width) / 2, (ShowError_Label.Parent.Height - ShowError_Label.Height) / 2);
            Home_Label.Enabled = Home_Button.Enabled = true;
            Back_Label.Enabled = Back_Button.Enabled = true;
            Savecan_Label.Enabled = SaveScan_Button.Enabled = true;
            Recovery_Label.Enabled = Recovery_Button.Enabled = true;
            Stop_Label.Enabled = Stop_Button.Enabled = false;
            Pause_Label.Enabled = Pause_Button.Enabled = false;
            Resume_Label.Enabled = Resume_Button.Enabled = false;
            // Only the grid now on screen has its check columns unlocked, so the user can pick
            // files for recovery only once the scan is done.
            if (RAWMode_View.Visible)
            {
                RAWMode_View.Columns["RawFileCheck"].ReadOnly = false;
            }
            else
            {
                BaseMode_View.Columns["colIsPath"].ReadOnly = false;

                BaseMode_View.Columns["colIsFileType"].ReadOnly = false;
            }
            // Set last, after the UI is back in its idle state, so code that polls this flag sees
            // a finished form.
            ParamLists.checkSearchFileIsFinished = true;
        }

        /// <summary>
        /// Walks nodeText from index and reuses an existing child whose Text equals the segment,
        /// else creates one, recursing one level per segment. It stops when index reaches the last
        /// element, because that element is the file name and never becomes a node.
        /// </summary>
        private void GetNodeIncomplete(TreeNode parentNode, string[] nodeText, int index)
        {
            if (index >= nodeText.Length - 1)        //等于表示结点为文件了
            {
                return;
            }
            bool isAdd = true;
            for (int i = 0; i < parentNode.Nodes.Count; i++)
            {
                // Empty segments, e.g. from a doubled backslash, never match an existing child, so
                // each one makes a new node with empty text.
                if (nodeText[index] != "" && parentNode.Nodes[i] != null && nodeText[index] == parentNode.Nodes[i].Text)
                {
                    isAdd = false;
                    index += 1;
                    GetNodeIncomplete(parentNode.Nodes[i], nodeText, index);
                    break;
                }
            }

            if (isAdd)
            {
                TreeNode Node = new TreeNode();
                Node.Text = nodeText[index];
                Node.Name = parentNode.Name + "\\" + nodeText[index];
                // Tags grow by "10" per level, so under a grouping node tagged "" the first level
                // gets "10" and the next "1010".
                Node.Tag = parentNode.Tag.ToString() + "10";

                filePathNodes.Add(parentNode.Nodes, Node);
                index += 1;
                GetNodeIncomplete(Node, nodeText, index);
            }
        }

        /// <summary>
        /// Builds one base-mode row for a file and adds it to dtBaseModeFileInfo and to listSource
        /// under NodeTag. Type picks how FILESPATH and FILESVISPATH are formed, matching the three
        /// cases in LoadTreeNode.
        /// </summary>
        private void GetGridViewDataSourceByBaseMode(Recovery_FileItemInfo itemInfo, int Type, int fileIndex, string NodeTag, int fileParentExtensionId)
        {
            rowFileInfo = dtBaseModeFileInfo.NewRow();
            rowFileInfo["FILESNAME"] = itemInfo.filename;
            // Status comes from the recovery percentage: 100 is Good, 0 is Bad, and anything
            // between, e.g. 40, is Poor.
            if (itemInfo.recoveryProportion == 100)
            {
                rowFileInfo["FILEIMAGE"] = btCanReCovery;
                rowFileInfo["STATUS"] = "Good";
            }
            else if (itemInfo.recoveryProportion == 0)
            {
                rowFileInfo["STATUS"] = "Bad";
                rowFileInfo["FILEIMAGE"] = btUnrecovery;
            }
            else
            {
                rowFileInfo["STATUS"] = "Poor";
                rowFileInfo["FILEIMAGE"] = btMayBeReCovery;
            }


            if (Type == 1)
            {
                rowFileInfo["FILESPATH"] = MiddleForms.losefileForm.Path_Tree.Nodes[0].Text + "\\Invalid Path\\Missing Path";
                // FILESVISPATH drops colons, spaces and backslashes, so with root "C:" this
                // becomes "CInvalidPathMissingPath", a key used to match rows to path nodes.
                rowFileInfo["FILESVISPATH"] = (MiddleForms.losefileForm.Path_Tree.Nodes[0].Text.Replace(":", "") + "\\Invalid Path\\Missing Path").Replace(" ", "").Replace("\\", "");
            }
            else if (Type == 2)   //2表示 该文件的父美国的文件路径里面有盘符、文件名以外的文件路径
            {
                rowFileInfo["FILESVISPATH"] = (MiddleForms.losefileForm.Path_Tree.Nodes[0].Text.Replace(":", "") + "\\Invalid Path\\Incomplete Path\\" + itemInfo.fullpath).Replace(" ", "").Replace("\\", ""); //这个是STRING隐藏域的路径，不显示出来
                rowFileInfo["FILESPATH"] = MiddleForms.losefileForm.Path_Tree.Nodes[0].Text + "\\Invalid Path\\Incomplete Path\\" + itemInfo.fullpath;
            }
            else if (itemInfo.fullpath.Length > 0)  //3表示 该文件的父美国的文件路径能完整显示
            {
                // Example: "D:\My Docs\a.txt" becomes "DMyDocsa.txt".
                rowFileInfo["FILESVISPATH"] = (itemInfo.fullpath.Replace(":", "")).Replace(" ", "").Replace("\\", "");   //这个路径用来判断这个文件的父结点是什么
                rowFileInfo["FILESPATH"] = itemInfo.fullpath;
            }


            rowFileInfo["FILESIZE"] = ParamLists.GetDisksizeString((long)itemInfo.file_Size);
            rowFileInfo["FILEFACTSIZE"] = itemInfo.file_Size;
            rowFileInfo["CREATETIME"] = ParamLists.returnFullYearMonthDay(itemInfo.createtime.ToString());
            rowFileInfo["MODIFIEDTIME"] = ParamLists.returnFullYearMonthDay(itemInfo.modifytime.ToString());
            // Rows.Find searches the table's primary key, so a fileIndex already in the table
            // leaves the table and listSource unchanged; the new row is never added.
            if (dtBaseModeFileInfo.Rows.Find(fileIndex) != null)
            {
                return;
            }

            rowFileInfo["FILEINDEX"] = fileIndex;
            rowFileInfo["FILEVISSIZE"] = itemInfo.file_Size;
            // Either way listSource ends up with NodeTag mapped to a list that holds this row
            // after any rows already filed under that tag.
            if (listSource.ContainsKey(NodeTag))
            {
                List<DataRow> rows = listSource[NodeTag];
                rows.Add(rowFileInfo);
                listSource.Remove(NodeTag);
                listSource.Add(NodeTag, rows);
            }
            else
            {
                List<DataRow> rows = new List<DataRow>();
                rows.Add(rowFileInfo);
                listSource.Remove(NodeTag);
                listSource.Add(NodeTag, rows);
            }
            rowFileInfo["FILEFILTER"] = NodeTag;
            rowFileInfo["FILEPARENTEXTENSIONID"] = fileParentExtensionId;
            rowFileInfo["FILEISPATH"] = true;
            rowFileInfo["FILEISFILETYPE"] = true;
            // Extensions are lower-cased here and in GetNodeTag, so "JPG" and "jpg" share one
            // FILEEXTENSIONID.
            string FileType = itemInfo.extension.ToLower();
            rowFileInfo["FILEEXTENSION"] = FileType;
            isCheck = true;
            // A known extension reuses its key, and the row is added once, inside the loop.
            foreach (int i in ParamLists.ExtensionType.Keys)
            {
                if (ParamLists.ExtensionType[i] == FileType)
                {
                    rowFileInfo["FILEEXTENSIONID"] = i;
                    isCheck = false;

                    dtBaseModeFileInfo.Rows.Add(rowFileInfo);
                    break;
                }
            }
            // An unknown extension gets a new key one past the last enumerated key, or 1 for an
            // empty map. Example: with keys 1 and 2, "txt" gets 3.
            if (isCheck)
            {
                if (ParamLists.ExtensionType.Keys.Count == 0)
                {
                    ParamLists.ExtensionType.Add(1, FileType);
                }
                else
                {
                    ParamLists.ExtensionType.Add(ParamLists.ExtensionType.Keys.Last() + 1, FileType);
                }
                // ExtensionCount follows the key just added, so the row takes that key and the
                // next new extension node's tag from GetNodeTag is the next key.
                ParamLists.ExtensionCount = ParamLists.ExtensionType.Keys.Last();
                rowFileInfo["FILEEXTENSIONID"] = ParamLists.ExtensionCount;

                dtBaseModeFileInfo.Rows.Add(rowFileInfo);
            }
        }

        /// <summary>
        /// Raw-mode counterpart of the base-mode builder. It has no path or status columns, and it
        /// takes its type group name from ParentNodeName, which the type tree set for this file.
        /// </summary>
        private void GetGridViewDataSourceByRawMode(Recovery_FileItemInfo itemInfo, int fileIndex, string NodeTag, int ParentNodeExtensionID)
        {
            rowFileInfo = dtRAWModeFileInfo.NewRow();
            // The duplicate check comes after NewRow, so a repeated fileIndex only discards a
            // detached row.
            rowFileInfo["CHECK"] = true;

            if (dtRAWModeFileInfo.Rows.Find(fileIndex) != null)
            {
                return;
            }

            rowFileInfo["FILEINDEX"] = fileIndex;
            rowFileInfo["FILESNAME"] = itemInfo.filename;
            string RFileType = itemInfo.extension.ToLower();
            rowFileInfo["FILETYPENAME"] = RFileType;    //"文件类型"
            rowFileInfo["FILEPARENTTYPENAME"] = ParentNodeName;
            if (listSource.ContainsKey(NodeTag))
            {
                List<DataRow> rows = listSource[NodeTag];
                rows.Add(rowFileInfo);
                listSource.Remove(NodeTag);
                listSource.Add(NodeTag, rows);
            }
            else
            {
                List<DataRow> rows = new List<DataRow>();
                rows.Add(rowFileInfo);
                listSource.Remove(NodeTag);
                listSource.Add(NodeTag, rows);
            }

            rowFileInfo["FILEFILTER"] = NodeTag;
            rowFileInfo["FILEVISSIZE"] = (long)itemInfo.file_Size;      //显示的文件大小
            rowFileInfo["FILEDISSIZE"] = ParamLists.GetDisksizeString((long)itemInfo.file_Size);   //"文件大小"
            rowFileInfo["FILEPARENTEXTENSIONID"] = ParentNodeExtensionID;

            dtRAWModeFileInfo.Rows.Add(rowFileInfo);
        }

        /// <summary>
        /// Keeps a per-extension file count in DicSameTreeNodeCount and splits each extension into
        /// pages of NodeCount files, setting PubNodeTag to the page for this file. Page names are
        /// the extension tag plus a two-digit page number. Example with NodeCount 100: files 1 to
        /// 98 go to tag-01; file 99 creates page node "1 - 100" (tag-01); file 100 creates "101 -
        /// 200" (tag-02). From file 101 on, the page is count/100+1, so file 250 goes to tag-03 and
        /// file 200 creates "201 - 300".
        /// </summary>
        private void SetFileTypeTreeNode(int parentType, string extension)        //扫描全盘通过文件类型分类
        {
            try
            {
                string GroupName = ParamLists.GetFileGroupByFileType(parentType);
                string ParentTag = parentType.ToString();

                // An unknown group shows a message and leaves the tree and PubNodeTag unchanged
                // for this file.
                if (GroupName == "")
                {
                    MsgBox.Show("Information", "\r\n\r\n\r\n\r\nGet Type Error.", 8);
                    return;
                }

                // The first file of a scan creates both the group node and its first extension
                // node, counted at 1 like the extension nodes made below.
                if (MiddleForms.losefileForm.FileType_Tree.Nodes.Count == 0)     //添加父结点
                {
                    TreeNode fileParentNode = new TreeNode(GroupName);
                    fileParentNode.Tag = parentType.ToString();
                    fileParentNode.Text = GroupName;
                    // Group nodes are tagged with the parent type number and named with a trailing
                    // "-".
                    fileParentNode.Name = fileParentNode.Tag + "-";
                    ParentNodeName = GroupName;
                    PubNodeTag = fileParentNode.Name;

                    fileTypeNodes.Add(MiddleForms.losefileForm.FileType_Tree.Nodes, fileParentNode);

                    TreeNode fileChildNode = new TreeNode(extension);                //添加该父结点下第1个子结点
                    fileChildNode.Tag = GetNodeTag(fileChildNode);      //根据子结点的text去ParamLists.ExtensionType里面查找是否该文件扩展名
                    fileChildNode.Text = extension;                     //是已经添加过的，是则返回ParamLists.ExtensionType的KEY，否则number+1后返回
                    // A new extension node starts its count at 1 and uses page tag "-01" without
                    // creating a page node yet.
                    fileChildNode.Name = fileChildNode.Tag + "-01";
                    PubNodeTag = fileChildNode.Name;
                    fileTypeNodes.Add(fileParentNode.Nodes, fileChildNode);
                    ParamLists.DicSameTreeNodeCount.Add(fileChildNode, 1);
                }
                else
                {
                    bool checkFlag = true;
                    for (int i = 0; i < MiddleForms.losefileForm.FileType_Tree.Nodes.Count; i++)  //遍历父结点
                    {
                        // Group nodes are matched by Tag, which holds the parent type as text.
                        if (FileType_Tree.Nodes[i].Tag.ToString() == ParentTag)   //父结点是该文件的父结点
                        {
                            ParentNodeName = ParamLists.GetFileGroupByFileType(parentType);
                            NodeFileTypeParent = MiddleForms.losefileForm.FileType_Tree.Nodes[i];

                            for (int j = 0; j < NodeFileTypeParent.Nodes.Count; j++)        //遍历父结点下的所有结点
                            {
                                if (NodeFileTypeParent.Nodes[j].Text == extension)        //父结点下的结点是该子结点
                                {
                                    checkFlag = false;
                                    if (ParamLists.DicSameTreeNodeCount.ContainsKey(NodeFileTypeParent.Nodes[j]))    //添加一下种类的结点个数而为了分页
                                    {
                                        ParamLists.DicSameTreeNodeCount[NodeFileTypeParent.Nodes[j]] += 1;
                                    }
                                    else
                                    {
                                        ParamLists.DicSameTreeNodeCount.Add(NodeFileTypeParent.Nodes[j], 1);    //添加该父结点下的第i个为该类型文件的结点的个数
                                    }

                                    // Up to NodeCount the file stays on the first two pages; the
                                    // "1 - N" page node is created only when the count reaches
                                    // N-1.
                                    if (ParamLists.DicSameTreeNodeCount[NodeFileTypeParent.Nodes[j]] <= ParamLists.NodeCount)
                                    {
                                        if (ParamLists.DicSameTreeNodeCount[NodeFileTypeParent.Nodes[j]] == ParamLists.NodeCount - 1)
                                        {
                                            TreeNode fileNode = new TreeNode("1 - " + ParamLists.NodeCount);
                                            fileNode.Tag = NodeFileTypeParent.Nodes[j].Tag;
                                            fileNode.Name = NodeFileTypeParent.Nodes[j].Tag + "-01";
                                            fileTypeNodes.Add(NodeFileTypeParent.Nodes[j].Nodes, fileNode);
                                            NodeFileTypeParent.Name = NodeFileTypeParent.Nodes[j].Tag + "-";
                                            PubNodeTag = fileNode.Name;
                                            break;
                                        }
                                        else if (ParamLists.DicSameTreeNodeCount[NodeFileTypeParent.Nodes[j]] == ParamLists.NodeCount)
                                        {
                                            TreeNode fileNode = new TreeNode((ParamLists.NodeCount + 1) + " - " + ParamLists.NodeCount * 2);
                                            fileNode.Tag = NodeFileTypeParent.Nodes[j].Tag;
                                            fileNode.Name = NodeFileTypeParent.Nodes[j].Tag + "-02";
                                            PubNodeTag = fileNode.Name;
                                            fileTypeNodes.Add(NodeFileTypeParent.Nodes[j].Nodes, fileNode);
                                            break;
                                        }
                                        PubNodeTag = NodeFileTypeParent.Nodes[j].Tag + "-01";
                                        break;
                                    }

                                    // Integer division: a count of 250 with NodeCount 100 gives
                                    // 250/100+1 = 3.
                                    int flagIndex = ParamLists.DicSameTreeNodeCount[NodeFileTypeParent.Nodes[j]] / ParamLists.NodeCount + 1;

                                    // A count that is an exact multiple of NodeCount opens the
                                    // next page node, e.g. 300 creates "301 - 400" named tag-04.
                                    if (ParamLists.DicSameTreeNodeCount[NodeFileTypeParent.Nodes[j]] % ParamLists.NodeCount == 0)
                                    {
                                        TreeNode fileNode = new TreeNode((flagIndex - 1) * ParamLists.NodeCount + 1 + " - " + (flagIndex * ParamLists.NodeCount));
                                        fileNode.Tag = NodeFileTypeParent.Nodes[j].Tag;
                                        // Pads to two digits, so page 5 is "-05" and page 12 is
                                        // "-12".
                                        fileNode.Name = NodeFileTypeParent.Nodes[j].Tag + "-" + (flagIndex < 10 ? "0" + flagIndex : flagIndex + "");
                                        PubNodeTag = fileNode.Name;
                                        fileTypeNodes.Add(NodeFileTypeParent.Nodes[j].Nodes, fileNode);
                                        break;
                                    }
                                    PubNodeTag = NodeFileTypeParent.Nodes[j].Tag + "-" + (flagIndex < 10 ? "0" + flagIndex : flagIndex + "");

                                    break;
                                }
                            }

                            // The extension was found and handled, so the search over groups ends
                            // here.
                            if (!checkFlag)
                            {
                                break;
                            }

                            // The group exists but has no node for this extension yet, so one is
                            // added with a count of 1.
                            TreeNode FileSecondNode = new TreeNode(extension);                //添加该结点下的新的文件扩展名结点
                            FileSecondNode.Tag = GetNodeTag(FileSecondNode);
                            FileSecondNode.Text = extension;
                            FileSecondNode.Name = FileSecondNode.Tag + "-01";
                            PubNodeTag = FileSecondNode.Name;

                            fileTypeNodes.Add(NodeFileTypeParent.Nodes, FileSecondNode);
                            ParamLists.DicSameTreeNodeCount.Add(FileSecondNode, 1);      //添加段结点的数量为1        增加文件总量结点数
                            checkFlag = false;
                            break;
                        }
                    }

                    // No group with this tag exists, so the group and its first extension node are
                    // both created.
                    if (checkFlag)    //当循环整个父结点集合没有找到该文件对应的父结点，则新建该父结点
                    {
                        TreeNode FileParentNode = new TreeNode(GroupName);
                        FileParentNode.Tag = parentType.ToString();
                        FileParentNode.Text = GroupName;
                        FileParentNode.Name = FileParentNode.Tag + "-";
                        ParentNodeName = GroupName;
                        fileTypeNodes.Add(MiddleForms.losefileForm.FileType_Tree.Nodes, FileParentNode);

                        TreeNode FileChildNode = new TreeNode(extension);              //该文件的父结点新增加的文件子结点
                        FileChildNode.Tag = GetNodeTag(FileChildNode);
                        FileChildNode.Text = extension;
                        FileChildNode.Name = FileChildNode.Tag + "-01";
                        PubNodeTag = FileChildNode.Name;
                        fileTypeNodes.Add(FileParentNode.Nodes, FileChildNode);
                        ParamLists.DicSameTreeNodeCount.Add(FileChildNode, 1);      //添加段结点的数量为1
                    }
                }
            }
            catch
            {
            }           
        }

        /// <summary>
        /// Fills FindNode with the start points for path building. Null gives the form's
        /// NodePathParent, a leaf gives that node itself, and any other node gives its direct
        /// children.
        /// </summary>
        private void GetTreeByParentTree(TreeNode Parent)
        {
            FindNode.Clear();
            if (Parent == null)
            {
                FindNode.Add(MiddleForms.losefileForm.NodePathParent);
            }
            else if (Parent.Nodes.Count <= 0)
            {
                FindNode.Add(Parent);
            }
            else
            {
                for (int i = 0; i < Parent.Nodes.Count; i++)
                {
                    FindNode.Add(Parent.Nodes[i]);
                }
            }
        }

        /// <summary>
        /// Moves the queued nodes into the two trees and sets their icons. A top-level group uses
        /// its Tag as the image index. An extension node uses its group's Tag plus 7, so group 2
        /// gives 9. A page node copies its extension node's image index. Every path node gets image
        /// 1.
        /// </summary>
        private void AddTreeNodeByFile()
        {
            foreach (TreeNodeCollection collection in fileTypeNodes.Keys)
            {
                FileType_Tree.AddTreeNode(collection, fileTypeNodes[collection], true);
                if (fileTypeNodes[collection].Parent != null)
                {
                    if (fileTypeNodes[collection].Parent.Parent != null)
                    {
                        fileTypeNodes[collection].ImageIndex = fileTypeNodes[collection].Parent.ImageIndex;
                    }
                    else
                    {
                        fileTypeNodes[collection].ImageIndex = int.Parse(fileTypeNodes[collection].Parent.Tag.ToString()) + 7;
                    }
                }
                else
                {
                    fileTypeNodes[collection].ImageIndex = int.Parse(fileTypeNodes[collection].Tag.ToString());
                }
            }
            foreach (TreeNodeCollection collection in filePathNodes.Keys)
            {
                Path_Tree.AddTreeNode(collection, filePathNodes[collection], true);
                filePathNodes[collection].ImageIndex = 1;
            }
        }

        //通过TREEVIEW结点的TEXT值去ParamLists.ExtensionType里面找到Key值，也就是结点的TAG值
        private int GetNodeTag(TreeNode Node)
        {
            // -1 marks "not found" because the keys handed out by this code start at 1.
            int NodeTag = -1;
            string NodeText = Node.Text.ToLower();
            foreach (int key in ParamLists.ExtensionType.Keys)
            {
                if (ParamLists.ExtensionType[key] == NodeText)
                {
                    NodeTag = key;
                    break;
                }
            }
            // An unknown extension gets ExtensionCount+1 and raises the counter, but is not added
            // to ExtensionType; the base-mode builder adds it there.
            if (NodeTag == -1)
            {
                ParamLists.ExtensionCount = ParamLists.ExtensionCount + 1;
                return ParamLists.ExtensionCount;
            }
            return NodeTag;
        }

        /// <summary>
        /// When isClickBox is false, asks before closing. Yes ends the whole process with
        /// Environment.Exit(0); No cancels the close. When isClickBox is true, the form closes with
        /// no prompt.
        /// </summary>
        private void LoseFileModeForm_FormClosing(object sender, FormClosingEventArgs e)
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
