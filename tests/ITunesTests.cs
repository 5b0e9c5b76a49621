/*
 * Tests the backup-browsing and recovery path end to end. MakeBackup writes a fake device folder
 * with an info file, tab-separated messages, notes and contacts, and a picture, then points
 * DATARECOVERY_BACKUPS at its parent. The first test drives ChooseDrive in iTunes mode through its
 * private handlers to open iTunes_Data, then recovers into a fresh folder and checks each output
 * file. The second test checks how two pictures with the same name are stored.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using brileDex.client.DataRecovery;
using NUnit.Framework;
using PublicUntility;

namespace DataRecovery.Tests
{
    [TestFixture]
    public class ITunesTests
    {
        private static string MakeBackup()
        {
            string root = TestUtil.NewFolder();
            string backup = Path.Combine(root, "phone1");
            Directory.CreateDirectory(Path.Combine(backup, "Pictures"));
            File.WriteAllText(Path.Combine(backup, "Info.txt"), "Name=Ann iPhone\nProductType=iPhone6,1\nVersion=7.0.4\nSerial=F17ABC123\n");
            File.WriteAllText(Path.Combine(backup, "Messages.txt"), "555-0101\t2013-11-02 10:00\tReceived\t1\tHello Ann\n555-0199\t2013-11-03 11:00\tSent\t1\tSee you\n");
            File.WriteAllText(Path.Combine(backup, "Notes.txt"), "Shopping\tMilk and bread\tAnn\t2013-10-01\t2013-10-02\n");
            File.WriteAllText(Path.Combine(backup, "Contacts.txt"), "Bob\tLee\tBobby\t555-0101\t555-0102\t\tbob@example.org\t\t\t1980-01-01\tFriends\t\t\t\n");
            using (Bitmap picture = new Bitmap(30, 20))
            {
                picture.Save(Path.Combine(backup, "Pictures", "IMG_1.png"), System.Drawing.Imaging.ImageFormat.Png);
            }
            // The variable names the parent folder, and the device folder phone1 inside it is the
            // backup the tests expect to be listed.
            System.Environment.SetEnvironmentVariable("DATARECOVERY_BACKUPS", root);
            return backup;
        }

        private static List<string> Recover(Recovery recovery)
        {
            // Captures the message boxes shown during recovery, answering each with No. The list
            // is filled while the dialog runs and returned after it closes.
            List<string> messages = ProgramUtil.AnswerMessages("No");
            using (recovery)
            {
                recovery.ShowDialog();
            }
            return messages;
        }

        [Test]
        public void ABackupIsShownAndRecoveredIntoTextContactsAndPictures()
        {
            string backup = MakeBackup();
            ProgramUtil.LoadSettings();
            ChooseDrive choose = new ChooseDrive(SeachMode_Enum.ITUNES_MODE);
            choose.objMainForm = new MainForm();
            choose.Show();
            TreeView drives = TestUtil.Field<TreeView>(choose, "Drive_Tree");
            // The device node's text joins the device name, product type, version and serial as
            // Name[Type](Version,Serial).
            Assert.AreEqual("Ann iPhone[iPhone6,1](7.0.4,F17ABC123)", drives.Nodes[0].Nodes[0].Text);
            drives.SelectedNode = drives.Nodes[0].Nodes[0];
            TestUtil.Call(choose, "Drive_Tree_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(drives.SelectedNode, MouseButtons.Left, 1, 0, 0));
            TestUtil.Call(choose, "Search_Button_Click", null, System.EventArgs.Empty);
            iTunes_Data data = (iTunes_Data)Application.OpenForms["iTunes_Data"];
            Assert.AreEqual(backup, data.BackUpDevicePath);
            Assert.AreEqual("Bob", data.dtMessage.Rows[0]["FirstName"]);
            Assert.AreEqual(1, data.dtNotes.Rows.Count);

            string folder = TestUtil.NewFolder();
            List<string> messages = Recover(data.RecoveryTo(folder));
            StringAssert.Contains("Phone:555-0101", File.ReadAllText(Path.Combine(folder, "Message.txt")));
            // The expected text has the label "Content" followed directly by the message body,
            // with no separator.
            StringAssert.Contains("Content" + "See you", File.ReadAllText(Path.Combine(folder, "Message.txt")));
            StringAssert.StartsWith("Title:Shopping Text:Milk and bread Author:Ann", File.ReadAllText(Path.Combine(folder, "Notes.txt")));
            StringAssert.Contains("FN:Bob Lee", File.ReadAllText(Path.Combine(folder, "Contents.vcf")));
            // The recovered picture is written under "Recovery Image" and keeps its 30x20 size.
            Assert.AreEqual(new Size(30, 20), Image.FromFile(Path.Combine(folder, "Recovery Image", "IMG_1.png")).Size);
            StringAssert.StartsWith("Recovery is finished!", messages[0]);
            data.Dispose();
            choose.Dispose();
        }

        [Test]
        public void ASecondPictureOfTheSameNameIsNumbered()
        {
            string folder = TestUtil.NewFolder();
            string source = Path.Combine(TestUtil.NewFolder(), "a.png");
            using (Bitmap picture = new Bitmap(4, 4))
            {
                picture.Save(source, System.Drawing.Imaging.ImageFormat.Png);
            }
            ProgramUtil.LoadSettings();
            ParamLists.RecoveryPath = folder;
            // Builds a Recovery directly, bypassing the forms. DataList key 4 holds the picture
            // list, and fileTotalCount matches its two items.
            Recovery recovery = new Recovery(1, folder);
            recovery.DataList = new Dictionary<int, object>();
            recovery.DataList.Add(4, new List<PicGroupItem> { new PicGroupItem { ImageName = "a.png", FilePath = source }, new PicGroupItem { ImageName = "a.png", FilePath = source } });
            recovery.fileTotalCount = 2;
            Recover(recovery);
            // The second copy of a.png must be stored as a(2).png, with the counter placed before
            // the extension.
            CollectionAssert.AreEquivalent(new[] { "a.png", "a(2).png" }, Directory.GetFiles(Path.Combine(folder, "Recovery Image")).Select(Path.GetFileName));
        }
    }
}
