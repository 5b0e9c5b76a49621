/*
 * Runs the program's recovery path end to end: each test makes folder-backed disks with
 * ScanUtil.MakeDisks, scans them through ScanUtil.Scan, then calls the forms' private handlers
 * through TestUtil and reads the fields they leave behind. Message and file dialogs are answered
 * by ProgramUtil timers, which are started before the call that opens a modal window, since that
 * call does not return until the window closes. Recover wraps the Recovery window for tests that
 * only check its output folder. Shared statics in ParamLists and MiddleForms carry state between
 * windows, and tests reset those they wait on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using brileDex.client.DataRecovery;
using NUnit.Framework;
using PublicUntility;
using TriStateTreeView;

namespace DataRecovery.Tests
{
    [TestFixture]
    public class RecoveryTests
    {
        /// <summary>
        /// A mouse click on the node's check box, found left of its picture.
        /// </summary>
        internal static void ClickCheckBox(TreeView tree, TreeNode node)
        {
            // Pending messages are handled first so the node's bounds are read after the tree has
            // finished laying out.
            Application.DoEvents();
            // The point is 12 pixels left of the node's text, plus the picture width and a 3-pixel
            // gap when the tree has an image list; for example Bounds.X 60 with 16-pixel images
            // gives 60 - 12 - 19 = 29.
            int x = node.Bounds.X - 12 - (tree.ImageList != null ? tree.ImageList.ImageSize.Width + 3 : 0);
            // Down and up go to the same point at the node's vertical middle, so the tree sees one
            // click on one spot.
            TestUtil.Mouse(tree, "OnMouseDown", x, node.Bounds.Y + node.Bounds.Height / 2);
            TestUtil.Mouse(tree, "OnMouseUp", x, node.Bounds.Y + node.Bounds.Height / 2);
        }

        /// <summary>
        /// The Recovery window as LoseFileModeForm opens it behind the registration check.
        /// </summary>
        private static List<string> Recover(LoseFileModeForm form, DataRow[] rows, string folder)
        {
            // The answerer starts before ShowDialog because ShowDialog blocks until the window
            // closes; No declines the final offer to open the folder.
            List<string> messages = ProgramUtil.AnswerMessages("No");
            using (Recovery recovery = new Recovery(0, folder))
            {
                // The rows and the scan mode come from the scanning form, so a full scan is
                // recovered in its by-type layout while a path scan keeps its folders.
                recovery.rows = rows;
                recovery.searchMode = form.searchType;
                recovery.ShowDialog();
            }
            // The list fills on timer ticks while the dialog runs, so by now it holds the messages
            // shown during the recovery.
            return messages;
        }

        [Test]
        public void RecoveryIsStoppedByTheRegistrationCheck()
        {
            ScanUtil.MakeDisks();
            LoseFileModeForm form = ScanUtil.Scan(SeachMode_Enum.BASE_MODE, 0);
            // With IsRegist at 1 the Recovery button is expected to show the Regist window instead
            // of a folder dialog, and choosing Order Later must leave the value at 1.
            ParamLists.IsRegist = 1;
            bool folderAsked = false, registShown = false;
            // The timer runs before the handler call because Regist is modal; on every tick it
            // records whether a file dialog exists, and clicking Order Later closes Regist so the
            // handler call can return.
            ProgramUtil.Every(delegate
            {
                folderAsked |= Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "DialogForm");
                Regist regist = Application.OpenForms["Regist"] as Regist;
                if (regist != null && regist.Visible)
                {
                    registShown = true;
                    TestUtil.Field<dradalor.Controls.ImageButton>(regist, "OrderLater_Button").PerformClick();
                    return true;
                }
                return false;
            });
            TestUtil.Call(form, "Recovery_Button_Click", null, EventArgs.Empty);
            Assert.IsTrue(registShown);
            Assert.IsFalse(folderAsked);
            Assert.AreEqual(1, ParamLists.IsRegist);
        }

        [Test]
        public void CheckedFilesAreRecoveredWithTheirBytesByPath()
        {
            string disks = ScanUtil.MakeDisks();
            // Photos2 starts with the same letters as Photos, so the later checks show that
            // unchecking Photos does not also drop a folder whose name merely begins the same way.
            Directory.CreateDirectory(Path.Combine(disks, "disk0", "C", "Photos2"));
            File.WriteAllText(Path.Combine(disks, "disk0", "C", "Photos2", "keep.txt"), "keep");
            LoseFileModeForm form = ScanUtil.Scan(SeachMode_Enum.BASE_MODE, 0);
            // Switching to the path view fills Path_Tree; clicking C:\Photos's check box unchecks
            // it, so its files get FILEISPATH False and fall out of the selection below.
            TestUtil.Call(form, "Path_Button_Click", null, EventArgs.Empty);
            ClickCheckBox(form.Path_Tree, form.Path_Tree.Nodes[0].Nodes["C:\\Photos"]);
            // FILEISPATH holds a bool's text, so rows are matched against bool.TrueString.
            DataRow[] rows = ScanUtil.Files(form).Select("FILEISPATH = '" + bool.TrueString + "'");
            string folder = TestUtil.NewFolder();
            List<string> messages = Recover(form, rows, folder);

            string c = Path.Combine(disks, "disk0", "C");
            CollectionAssert.AreEqual(File.ReadAllBytes(Path.Combine(c, "Docs", "readme.txt")), File.ReadAllBytes(Path.Combine(folder, "Docs", "readme.txt")));
            CollectionAssert.AreEqual(File.ReadAllBytes(Path.Combine(c, "archive.zip")), File.ReadAllBytes(Path.Combine(folder, "archive.zip")));
            Assert.IsTrue(File.Exists(Path.Combine(folder, "Docs", "report.pdf")));
            Assert.IsFalse(Directory.Exists(Path.Combine(folder, "Photos")));
            Assert.IsTrue(File.Exists(Path.Combine(folder, "Photos2", "keep.txt")));
            // The finish prompt is the only message, matched exactly, including its two carriage
            // returns without line feeds.
            CollectionAssert.AreEqual(new[] { "Recovery is finished! \r\rDo you want to open the folder?" }, messages);
        }

        [Test]
        public void StoppingARecoveryEndsItsWork()
        {
            string disks = ScanUtil.MakeDisks();
            Directory.CreateDirectory(Path.Combine(disks, "disk0", "C", "Many"));
            // Two hundred files give the recovery enough work for the Stop click to land before it
            // ends; the last assertion expects fewer than half of them written.
            for (int i = 0; i < 200; i++)
            {
                File.WriteAllText(Path.Combine(disks, "disk0", "C", "Many", i + ".txt"), "file " + i);
            }
            LoseFileModeForm form = ScanUtil.Scan(SeachMode_Enum.BASE_MODE, 0);
            string folder = TestUtil.NewFolder();
            // Yes confirms the cancel prompt that Stop raises.
            List<string> messages = ProgramUtil.AnswerMessages("Yes");
            System.Threading.Thread worker = null;
            using (Recovery recovery = new Recovery(0, folder))
            {
                recovery.rows = ScanUtil.Files(form).Select();
                recovery.searchMode = SeachMode_Enum.BASE_MODE;
                // The private workThread is read before Stop is clicked so the test can wait on
                // that thread later; returning true clicks Stop only once.
                ProgramUtil.Every(delegate
                {
                    worker = TestUtil.Field<System.Threading.Thread>(recovery, "workThread");
                    TestUtil.Field<dradalor.Controls.ImageButton>(recovery, "Stop_Button").PerformClick();
                    return true;
                });
                recovery.ShowDialog();
            }
            // Closing the window is not taken as the end of the work; the captured thread must
            // stop before the output is counted.
            ScanUtil.WaitFor(() => !worker.IsAlive);
            StringAssert.StartsWith("Do you want to cancel the recovery?", messages.Single());
            Assert.Less(Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Length, 100);
        }

        [Test]
        public void AFullScanIsRecoveredByGroupAndType()
        {
            string disks = ScanUtil.MakeDisks();
            // A full scan lays recovered files out as group\extension\name, for example logo.png
            // under Image\png.
            LoseFileModeForm form = ScanUtil.Scan(SeachMode_Enum.RAW_MODE, 0);
            string folder = TestUtil.NewFolder();
            Recover(form, ScanUtil.Files(form).Select("CHECK = '" + bool.TrueString + "'"), folder);
            CollectionAssert.AreEqual(File.ReadAllBytes(Path.Combine(disks, "disk0", "C", "Photos", "logo.png")), File.ReadAllBytes(Path.Combine(folder, "Image", "png", "logo.png")));
            Assert.IsTrue(File.Exists(Path.Combine(folder, "Document", "txt", "readme.txt")));
            // A bin file is expected under the Other Item group.
            Assert.IsTrue(File.Exists(Path.Combine(folder, "Other Item", "bin", "data.bin")));
        }

        [Test]
        public void GridAndTreeChecksFollowEachOther()
        {
            ScanUtil.MakeDisks();
            LoseFileModeForm form = ScanUtil.Scan(SeachMode_Enum.BASE_MODE, 0);
            DataTable files = ScanUtil.Files(form);
            DataGridView grid = TestUtil.Field<DataGridView>(form, "BaseMode_View");

            // Opening C:\Docs fills the grid with that folder's files.
            TestUtil.Call(form, "Path_Button_Click", null, EventArgs.Empty);
            TreeNode docs = form.Path_Tree.Nodes[0].Nodes["C:\\Docs"];
            form.Path_Tree.SelectedNode = docs;
            TestUtil.Call(form, "Path_Tree_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(docs, MouseButtons.Left, 1, 0, 0));
            // The edited cell is made current before the handler runs, as a user's click on it
            // would leave the grid.
            grid.CurrentCell = grid.Rows[0].Cells["colIsPath"];
            grid.Rows[0].Cells["colIsPath"].Value = false;
            string uncheckedFile = (string)grid.Rows[0].Cells["FILESNAME"].Value;
            // The dirty-state handler passes the grid edit to the tree: with some Docs files
            // checked and one not, Docs shows the in-between state and exactly one row is
            // unchecked.
            TestUtil.Call(form, "ModeView_CurrentCellDirtyStateChanged", grid, EventArgs.Empty);
            Assert.AreEqual(CheckBoxState.UNDIFINETD, form.Path_Tree._NodeStateDict[docs]);
            Assert.AreEqual(1, files.Select("FILEISPATH = 'False'").Length);

            // Unchecking Photos adds its two pictures to the unchecked rows while the Docs file
            // stays unchecked, so tree clicks and grid edits add up in the same column.
            ClickCheckBox(form.Path_Tree, form.Path_Tree.Nodes[0].Nodes["C:\\Photos"]);
            CollectionAssert.AreEquivalent(new[] { "beach.jpg", "logo.png", uncheckedFile }, files.Select("FILEISPATH = 'False'").Select(r => (string)r["FILESNAME"]));

            // The type tree keeps its own column, FILEISFILETYPE: unchecking Image marks only the
            // pictures there, not the file unchecked by path.
            TestUtil.Call(form, "FileType_Button_Click", null, EventArgs.Empty);
            ClickCheckBox(form.FileType_Tree, form.FileType_Tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Image"));
            CollectionAssert.AreEquivalent(new[] { "beach.jpg", "logo.png" }, files.Select("FILEISFILETYPE = 'False'").Select(r => (string)r["FILESNAME"]));
        }

        [Test]
        public void ASavedScanIsResumedFromTheMainWindow()
        {
            ScanUtil.MakeDisks();
            foreach (SeachMode_Enum mode in new[] { SeachMode_Enum.BASE_MODE, SeachMode_Enum.RAW_MODE })
            {
                // A path scan of C:, and a full scan of E:, the second disk's partition.
                string drive = mode == SeachMode_Enum.BASE_MODE ? "C:" : "E:";
                // Partition 0 is expected to hold 6 files; partition 2 holds only old.zip.
                LoseFileModeForm form = ScanUtil.Scan(mode, mode == SeachMode_Enum.BASE_MODE ? 0 : 2);
                string[] found = ScanUtil.Files(form).Rows.Cast<DataRow>().Select(r => (string)r["FILESNAME"]).ToArray();
                CollectionAssert.Contains(found, mode == SeachMode_Enum.BASE_MODE ? "readme.txt" : "old.zip");
                Assert.AreEqual(mode == SeachMode_Enum.BASE_MODE ? 6 : 1, found.Length);
                string project = Path.Combine(TestUtil.NewFolder(), "scan.DataRecoveryProj");
                List<string> messages = ProgramUtil.AnswerMessages("Yes");
                // The first save points into a folder that does not exist and must fail; the
                // second saves to a real folder; the third, with nothing new, reports the scan as
                // already saved. Each wait is for one more message, since the answerer records
                // them on timer ticks.
                ProgramUtil.AnswerFileDialog(Path.Combine(TestUtil.NewFolder(), "missing", "scan.DataRecoveryProj"));
                TestUtil.Call(form, "SaveScan_Button_Click", null, EventArgs.Empty);
                ScanUtil.WaitFor(() => messages.Count > 0);
                ProgramUtil.AnswerFileDialog(project);
                TestUtil.Call(form, "SaveScan_Button_Click", null, EventArgs.Empty);
                ScanUtil.WaitFor(() => messages.Count > 1);
                TestUtil.Call(form, "SaveScan_Button_Click", null, EventArgs.Empty);
                ScanUtil.WaitFor(() => messages.Count > 2);
                StringAssert.StartsWith("Save failed, please try again.", messages[0]);
                StringAssert.StartsWith("Save successfully.", messages[1]);
                StringAssert.StartsWith("The scanned contents have already been saved.", messages[2]);

                // Both statics are cleared so the wait below sees the resumed scan finish and the
                // checks read the form it creates, not the earlier one.
                ParamLists.checkSearchFileIsFinished = false;
                MiddleForms.losefileForm = null;
                ProgramUtil.AnswerFileDialog(project);
                // The resume goes through form.objForm and opens the saved project through the
                // answered file dialog.
                TestUtil.Call(form.objForm, "ResumeRecovery_Button_Click", null, EventArgs.Empty);
                ScanUtil.WaitFor(() => ParamLists.checkSearchFileIsFinished);
                // The resumed form must carry the saved scan's mode, drive label and file names.
                Assert.AreEqual(mode, MiddleForms.losefileForm.searchType);
                Assert.AreEqual(drive, MiddleForms.losefileForm.Path_Tree.Nodes[0].Text);
                CollectionAssert.AreEquivalent(found, ScanUtil.Files(MiddleForms.losefileForm).Rows.Cast<DataRow>().Select(r => (string)r["FILESNAME"]));
            }

            // A file with the project extension but other content must be refused with a single
            // error, and a fresh MainForm is enough to start that resume.
            string notAProject = Path.Combine(TestUtil.NewFolder(), "other.DataRecoveryProj");
            File.WriteAllText(notAProject, "not a project");
            List<string> errors = ProgramUtil.AnswerMessages("Yes");
            ProgramUtil.AnswerFileDialog(notAProject);
            TestUtil.Call(new MainForm(), "ResumeRecovery_Button_Click", null, EventArgs.Empty);
            CollectionAssert.AreEqual(new[] { "Export error, please try again." }, errors);
        }
    }
}
