/*
 * Checks what a scan leaves in the File Recovery window: the rows of its file table, the path and
 * type trees, paging of type nodes, files with missing or partial paths, type filters, saving on
 * leaving, and the preview pane. Each test makes folder-backed disks, runs ScanUtil.Scan, reads
 * the form's private tables and controls through TestUtil and calls private handlers where a user
 * would click. ParamLists.isSearchAllFileType is a shared static that the filter test turns off,
 * so most tests set it to true first; that test restores it and clears the filter dictionary at
 * its end.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using brileDex.client.DataRecovery;
using NUnit.Framework;
using PublicUntility;

namespace DataRecovery.Tests
{
    [TestFixture]
    public class ScanTests
    {
        private static string[] Names(DataTable files)
        {
            // Row order is kept but not relied on; callers compare with AreEquivalent.
            return files.Rows.Cast<DataRow>().Select(r => (string)r["FILESNAME"]).ToArray();
        }

        [Test]
        public void AScanByPathListsEveryFileInTheGridAndTrees()
        {
            ScanUtil.MakeDisks();
            // Set to true so no type filter left by another test narrows the results.
            ParamLists.isSearchAllFileType = true;
            LoseFileModeForm form = ScanUtil.Scan(SeachMode_Enum.BASE_MODE, 0);
            DataTable files = ScanUtil.Files(form);
            CollectionAssert.AreEquivalent(new[] { "beach.jpg", "logo.png", "readme.txt", "report.pdf", "archive.zip", "data.bin" }, Names(files));
            DataRow beach = files.Select("FILESNAME = 'beach.jpg'")[0];
            // FILESPATH keeps the drive, each folder and a trailing backslash: C:\Photos\2019\ for
            // beach.jpg.
            Assert.AreEqual("C:\\Photos\\2019\\", beach["FILESPATH"]);
            TreeNode root = form.Path_Tree.Nodes[0];
            Assert.AreEqual("C:", root.Text);
            // Path_Tree nodes are keyed by full path but show only the last folder name, so 2019
            // is found under the key C:\Photos\2019.
            Assert.AreEqual("2019", root.Nodes["C:\\Photos"].Nodes["C:\\Photos\\2019"].Text);
            CollectionAssert.AreEquivalent(new[] { "Image", "Document", "Arichive", "Other Item" }, form.FileType_Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The total label is expected to end with the count of all six files.
            StringAssert.EndsWith(" in 6 file(s)", TestUtil.Field<Control>(form, "Total_Label").Text);
        }

        [Test]
        public void AFullScanGroupsTheFilesByType()
        {
            string disks = ScanUtil.MakeDisks();
            ParamLists.isSearchAllFileType = true;
            LoseFileModeForm form = ScanUtil.Scan(SeachMode_Enum.RAW_MODE, 0);
            DataTable files = ScanUtil.Files(form);
            CollectionAssert.AreEquivalent(new[] { "beach.jpg", "logo.png", "readme.txt", "report.pdf", "archive.zip", "data.bin" }, Names(files));
            // A full scan fills dtRAWModeFileInfo, with the group in FILEPARENTTYPENAME and the
            // extension in FILETYPENAME.
            Assert.AreEqual("Image", files.Select("FILESNAME = 'logo.png'")[0]["FILEPARENTTYPENAME"]);
            Assert.AreEqual("png", files.Select("FILESNAME = 'logo.png'")[0]["FILETYPENAME"]);
            Assert.AreEqual("Other Item", files.Select("FILESNAME = 'data.bin'")[0]["FILEPARENTTYPENAME"]);

            // An empty partition ends at full progress.
            Directory.CreateDirectory(Path.Combine(disks, "disk1", "F"));
            // Node 3 is the F partition just made empty; one direct call of the progress timer's
            // handler must bring the label to 100 %.
            form = ScanUtil.Scan(SeachMode_Enum.RAW_MODE, 3);
            TestUtil.Call(form, "ShowTopPanelInfo_Tick_Tick", null, System.EventArgs.Empty);
            Assert.AreEqual("100 %", TestUtil.Field<Control>(form, "progress_Label").Text);
        }

        [Test]
        public void LeavingReportsAFailedSaveAndTheNextScanKeepsEachTypeApart()
        {
            ScanUtil.MakeDisks();
            ParamLists.isSearchAllFileType = true;
            ProgramUtil.AnswerMessages("No");
            // The first scan of partition 1 is left with Home while every prompt is answered No,
            // so no save is attempted.
            TestUtil.Call(ScanUtil.Scan(SeachMode_Enum.BASE_MODE, 1), "Home_Button_Click", null, System.EventArgs.Empty);
            LoseFileModeForm form = ScanUtil.Scan(SeachMode_Enum.BASE_MODE, 1);
            System.Collections.Generic.List<string> messages = ProgramUtil.AnswerMessages("Yes");
            // The second leave answers Yes with a file path inside a folder that does not exist,
            // so the save fails, the last message reports it and isSaveScan stays false.
            ProgramUtil.AnswerFileDialog(Path.Combine(TestUtil.NewFolder(), "missing", "scan.DataRecoveryProj"));
            TestUtil.Call(form, "Home_Button_Click", null, System.EventArgs.Empty);
            StringAssert.StartsWith("Save failed", messages.Last());
            Assert.IsFalse(ParamLists.isSaveScan);

            form = ScanUtil.Scan(SeachMode_Enum.BASE_MODE, 0);
            // After those scans, no type node name may appear twice across all groups.
            CollectionAssert.AllItemsAreUnique(form.FileType_Tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Name));
        }

        [Test]
        public void AFileTypeFilterKeepsThatTypeOutOfTheResults()
        {
            ScanUtil.MakeDisks();
            // Settings are loaded here because the filter window is built before Scan, which would
            // otherwise load them.
            ProgramUtil.LoadSettings();
            ParamLists.isSearchAllFileType = true;
            // Cleared before and after the test so choices made here do not carry into other
            // tests.
            ParamLists.DicCheckFilterNode.Clear();
            using (ChooseFileType filter = new ChooseFileType())
            {
                filter.Show();
                TriStateTreeView.TriStateTreeViewCtrl types = TestUtil.Field<TriStateTreeView.TriStateTreeViewCtrl>(filter, "FilterFile_TreeView");
                // UnSelect clears every type; clicking the Image and Arichive group boxes checks
                // each group together with all its children.
                TestUtil.Call(filter, "UnSelect_Button_Click", null, System.EventArgs.Empty);
                TreeNode image = types.Nodes.Cast<TreeNode>().Single(n => n.Text == "Image");
                RecoveryTests.ClickCheckBox(types, image);
                RecoveryTests.ClickCheckBox(types, types.Nodes.Cast<TreeNode>().Single(n => n.Text == "Arichive"));
                Assert.IsTrue(image.Checked && image.Nodes.Cast<TreeNode>().All(n => n.Checked));
                TestUtil.Call(filter, "OK_Button_Click", null, System.EventArgs.Empty);
            }
            // OK turns off search-all and fills DicCheckFilterFileExtension with exactly the
            // extensions of the two checked groups.
            Assert.IsFalse(ParamLists.isSearchAllFileType);
            CollectionAssert.AreEquivalent(new[] { "jpg", "jpeg", "png", "gif", "bmp", "tif", "zip", "rar", "7z", "gz", "tar" }, ParamLists.DicCheckFilterFileExtension.Values);
            LoseFileModeForm form = ScanUtil.Scan(SeachMode_Enum.BASE_MODE, 0);
            // Only the jpg, png and zip files remain after the filtered scan.
            CollectionAssert.AreEquivalent(new[] { "beach.jpg", "logo.png", "archive.zip" }, Names(ScanUtil.Files(form)));
            string folder = TestUtil.NewFolder();
            ProgramUtil.AnswerMessages("No");
            using (Recovery recovery = new Recovery(0, folder))
            {
                recovery.rows = ScanUtil.Files(form).Select();
                recovery.searchMode = SeachMode_Enum.BASE_MODE;
                recovery.ShowDialog();
            }
            // The recovered archive keeps all 5000 bytes written by MakeDisks.
            Assert.AreEqual(5000, new FileInfo(Path.Combine(folder, "archive.zip")).Length);
            ParamLists.isSearchAllFileType = true;
            ParamLists.DicCheckFilterNode.Clear();
        }

        [Test]
        public void FileTypePagesOpenEveryNodeCountFiles()
        {
            ScanUtil.MakeDisks();
            ParamLists.isSearchAllFileType = true;
            LoseFileModeForm form = ScanUtil.Scan(SeachMode_Enum.BASE_MODE, 0);
            int pageSize = ParamLists.NodeCount;
            // NodeCount is the page size for type nodes; it is lowered to 3 and restored in
            // finally because it is shared.
            ParamLists.NodeCount = 3;
            try
            {
                TreeNode dat = null;
                for (int file = 1; file <= 7; file++)
                {
                    // Each of the seven rounds empties fileTypeNodes and filePathNodes, registers
                    // one dat file with SetFileTypeTreeNode and lets AddTreeNodeByFile place it.
                    TestUtil.Field<System.Collections.IDictionary>(form, "fileTypeNodes").Clear();
                    TestUtil.Field<System.Collections.IDictionary>(form, "filePathNodes").Clear();
                    TestUtil.Call(form, "SetFileTypeTreeNode", 0, "dat");
                    TestUtil.Call(form, "AddTreeNodeByFile");
                    // The dat node is found once, after the first round, and kept.
                    dat = dat ?? form.FileType_Tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Other Item").Nodes.Cast<TreeNode>().Single(n => n.Text == "dat");
                }
                // With pages of 3, seven files give 1 - 3, 4 - 6 and 7 - 9: the last page is
                // labelled with its full range, not with the seventh file.
                CollectionAssert.AreEqual(new[] { "1 - 3", "4 - 6", "7 - 9" }, dat.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // PubNodeTag is the dat node's tag plus the two-digit number of the last page,
                // here -03.
                Assert.AreEqual(dat.Tag + "-03", TestUtil.Field<string>(form, "PubNodeTag"));
            }
            finally
            {
                ParamLists.NodeCount = pageSize;
            }
        }

        [Test]
        public void MissingAndForeignPathsGoUnderInvalidPath()
        {
            string disks = ScanUtil.MakeDisks();
            // A real C:\Docs\Lost folder shares the name Lost with the partial paths added below.
            Directory.CreateDirectory(Path.Combine(disks, "disk0", "C", "Docs", "Lost"));
            File.WriteAllText(Path.Combine(disks, "disk0", "C", "Docs", "Lost", "found.txt"), "found");
            ParamLists.isSearchAllFileType = true;
            LoseFileModeForm form = ScanUtil.Scan(SeachMode_Enum.BASE_MODE, 0);
            // Files 0 and 2 have no path, 1 and 3 a relative one; lost2 goes to Missing Path and
            // lost3 to Incomplete Path\Lost\Deep\ under C:\Invalid Path.
            string[] paths = { "", "Lost\\", "", "Lost\\Deep\\" };
            for (int i = 0; i < paths.Length; i++)
            {
                Recovery_FileItemInfo item = new Recovery_FileItemInfo { filename = "lost" + i + ".dat", fullpath = paths[i], extension = "dat", recoveryProportion = 100 };
                TestUtil.Field<System.Collections.IDictionary>(form, "fileTypeNodes").Clear();
                TestUtil.Field<System.Collections.IDictionary>(form, "filePathNodes").Clear();
                TestUtil.Call(form, "SetFileTypeTreeNode", 0, "dat");
                TestUtil.Call(form, "LoadTreeNode", item, 100 + i, 0);
                TestUtil.Call(form, "AddTreeNodeByFile");
            }
            DataTable files = ScanUtil.Files(form);
            Assert.AreEqual("C:\\Invalid Path\\Missing Path", files.Select("FILESNAME = 'lost2.dat'")[0]["FILESPATH"]);
            Assert.AreEqual("C:\\Invalid Path\\Incomplete Path\\Lost\\Deep\\", files.Select("FILESNAME = 'lost3.dat'")[0]["FILESPATH"]);
            TreeNode invalid = form.Path_Tree.Nodes[0].Nodes["C:\\Invalid Path"];
            // The first child of Incomplete Path is the Lost folder built from the relative paths,
            // with Deep under it.
            TreeNode lost = invalid.Nodes["C:\\Invalid Path\\Incomplete Path"].Nodes[0];
            Assert.AreEqual("Lost", lost.Text);
            Assert.AreEqual("Deep", lost.Nodes[0].Text);
            // A folder of the same name elsewhere, clicked first, does not keep the grid.
            TestUtil.Call(form, "Path_Tree_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(form.Path_Tree.Nodes[0].Nodes["C:\\Docs"].Nodes["C:\\Docs\\Lost"], MouseButtons.Left, 1, 0, 0));
            // After the real Docs\Lost was shown, the partial Lost node must show only lost1.dat,
            // whose path is exactly Lost\; lost3 sits in Deep.
            TestUtil.Call(form, "Path_Tree_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(lost, MouseButtons.Left, 1, 0, 0));
            DataGridView grid = TestUtil.Field<DataGridView>(form, "BaseMode_View");
            Assert.AreEqual("lost1.dat", grid.Rows.Cast<DataGridViewRow>().Single().Cells["FILESNAME"].Value);
        }

        [Test]
        public void PreviewShowsTextAndPicturesAndRefusesLargeOrForeignFiles()
        {
            string root = ScanUtil.MakeDisks();
            string docs = Path.Combine(root, "disk0", "C", "Docs");
            // UTF-8 Cyrillic text is expected to be refused with the no-preview message.
            File.WriteAllText(Path.Combine(docs, "cyrillic.txt"), "Привет", Encoding.UTF8);
            using (FileStream big = File.Create(Path.Combine(docs, "big.txt")))
            {
                // 20971521 bytes is one more than 20 × 1024 × 1024 = 20971520, just over the 20M
                // limit the error names.
                big.SetLength(20971521);
            }
            ParamLists.isSearchAllFileType = true;
            LoseFileModeForm form = ScanUtil.Scan(SeachMode_Enum.BASE_MODE, 0);
            DataGridView grid = TestUtil.Field<DataGridView>(form, "BaseMode_View");
            Control error = TestUtil.Field<Control>(form, "ShowError_Label");
            // Opens the file's folder in the path tree, selects its row, runs the cell click
            // handler for column 3 and returns the error label's text.
            System.Func<string, string> preview = delegate (string name)
            {
                TreeNode folder = form.Path_Tree.Nodes[0].Nodes[name.EndsWith(".png") ? "C:\\Photos" : "C:\\Docs"];
                TestUtil.Call(form, "Path_Tree_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(folder, MouseButtons.Left, 1, 0, 0));
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["FILESNAME"].Value == name);
                row.Selected = true;
                TestUtil.Call(form, "ModeView_CellClick", null, new DataGridViewCellEventArgs(3, row.Index));
                return error.Text;
            };
            preview("readme.txt");
            // The readme text is shown with its \n line ends unchanged.
            Assert.AreEqual("Hello from the readme.\nSecond line.\n", TestUtil.Field<RichTextBox>(form, "richTextBox1").Text);
            preview("logo.png");
            // The picture is shown at its 40 × 30 size from MakeDisks.
            Assert.AreEqual(new System.Drawing.Size(40, 30), TestUtil.Field<PictureBox>(form, "ShowPic_PicBox").Image.Size);
            // Previewing text after a picture must switch back: the text box shown and the picture
            // panel hidden.
            preview("readme.txt");
            Assert.IsTrue(TestUtil.Field<RichTextBox>(form, "richTextBox1").Visible);
            Assert.IsFalse(TestUtil.Field<Control>(form, "ShowPicture_panel").Visible);
            Assert.AreEqual("The previewed file cannot exceed 20M.", preview("big.txt"));
            Assert.AreEqual("No preview available for this type of file.", preview("cyrillic.txt"));
        }
    }
}
