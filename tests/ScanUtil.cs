using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using brileDex.client.DataRecovery;
using PublicUntility;

namespace DataRecovery.Tests
{
    /// <summary>
    /// Disks made of folders for the engine stand-in, and scans run through the program's own
    /// windows as a user runs them from the main window.
    /// </summary>
    internal static class ScanUtil
    {
        /// <summary>
        /// disk0/C with Photos\2019\beach.jpg, Photos\logo.png, Docs\readme.txt, Docs\report.pdf,
        /// archive.zip and data.bin; disk0/D and disk1/E with one file each.
        /// </summary>
        public static string MakeDisks()
        {
            string root = TestUtil.NewFolder();
            string c = Path.Combine(root, "disk0", "C");
            Directory.CreateDirectory(Path.Combine(c, "Photos", "2019"));
            Directory.CreateDirectory(Path.Combine(c, "Docs"));
            Directory.CreateDirectory(Path.Combine(root, "disk0", "D", "Music"));
            Directory.CreateDirectory(Path.Combine(root, "disk1", "E"));
            using (Bitmap picture = new Bitmap(40, 30))
            {
                picture.SetPixel(1, 1, Color.Red);
                picture.Save(Path.Combine(c, "Photos", "2019", "beach.jpg"));
                picture.Save(Path.Combine(c, "Photos", "logo.png"));
            }
            File.WriteAllText(Path.Combine(c, "Docs", "readme.txt"), "Hello from the readme.\nSecond line.\n");
            File.WriteAllBytes(Path.Combine(c, "Docs", "report.pdf"), new byte[3000]);
            File.WriteAllBytes(Path.Combine(c, "archive.zip"), new byte[5000]);
            File.WriteAllBytes(Path.Combine(c, "data.bin"), new byte[100]);
            File.WriteAllBytes(Path.Combine(root, "disk0", "D", "Music", "song.mp3"), new byte[4000]);
            File.WriteAllBytes(Path.Combine(root, "disk1", "E", "old.zip"), new byte[2000]);
            Environment.SetEnvironmentVariable("DATARECOVERY_DISKS", root);
            return root;
        }

        /// <summary>
        /// Pumps the UI until done() holds, failing after a while.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException();
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// From a main window: the mode's partition list, the partition at node index, Search,
        /// and the File Recovery window once the scan has finished.
        /// </summary>
        public static LoseFileModeForm Scan(SeachMode_Enum mode, int node)
        {
            ProgramUtil.LoadSettings();
            MainForm main = new MainForm();
            ChooseDrive choose = new ChooseDrive(mode);
            choose.objMainForm = main;
            ParamLists.ProjectFilePath = "";
            choose.Show();
            TreeView drives = TestUtil.Field<TreeView>(choose, "Drive_Tree");
            drives.SelectedNode = drives.Nodes[0].Nodes[node];
            TestUtil.Call(choose, "Drive_Tree_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(drives.SelectedNode, MouseButtons.Left, 1, 0, 0));
            TestUtil.Call(choose, "Search_Button_Click", null, EventArgs.Empty);
            WaitFor(() => ParamLists.checkSearchFileIsFinished);
            return MiddleForms.losefileForm;
        }

        public static DataTable Files(LoseFileModeForm form)
        {
            return TestUtil.Field<DataTable>(form, form.searchType == SeachMode_Enum.BASE_MODE ? "dtBaseModeFileInfo" : "dtRAWModeFileInfo");
        }
    }
}
