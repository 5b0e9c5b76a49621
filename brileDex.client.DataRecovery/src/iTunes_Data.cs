/*
 * Window that fills four DataTables and a picture list from a scanned backup through native calls.
 * It shows each table read-only in its own tab and can hand them to a Recovery window for export
 * into a chosen folder. LoadData runs at load before the tabs are built, so each tab title carries
 * its row count. Home and Back return to other windows and dispose this one; any other close asks
 * whether to quit the program.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CustControls;
using dradalor.Controls;
using PublicUntility;
using static PublicUntility.ffPlayer;

namespace brileDex.client.DataRecovery
{
    /// <summary>
    /// Shows the messages, notes, contacts and pictures of the scanned backup, and recovers them
    /// through Recovery (FormType 1).
    /// </summary>
    public class iTunes_Data : FormBase
    {
        public MainForm objForm;
        public ChooseDrive objChooseDrive;
        /// <summary>
        /// The backup's folder.
        /// </summary>
        public string BackUpDevicePath;

        private DRMLabel Title_Label = new DRMLabel();
        private TabControl Data_Tab = new TabControl();
        private dradalor.Controls.ImageButton Home_Button = new dradalor.Controls.ImageButton();
        private dradalor.Controls.ImageButton Back_Button = new dradalor.Controls.ImageButton();
        private dradalor.Controls.ImageButton Recovery_Button = new dradalor.Controls.ImageButton();
        /// <summary>
        /// Set only by Home and Back, so the closing handler lets the window go without asking to
        /// quit.
        /// </summary>
        private bool isClickBox;

        /// <summary>
        /// The column order here is the order of the values in each Rows.Add of LoadData, so
        /// changing one means changing the other.
        /// </summary>
        public DataTable dtMessage = NewTable("FirstName", "LastName", "Address", "Date", "Flag", "Text");
        public DataTable dtNotes = NewTable("Title", "Text", "Author", "CreateDate", "ModifyDate");
        public DataTable dtContacts = NewTable("FirstName", "LastName", "NickName", "Mobile", "Home", "Work", "HomeEmail", "WorkEmail", "HomePage", "BirthDay", "Group", "Note", "Organization", "Department");
        public DataTable dtPictures = NewTable("Name", "Size");
        public List<PicGroupItem> Pictures = new List<PicGroupItem>();

        public iTunes_Data()
        {
            Name = "iTunes_Data";
            Text = "iTunes Data";
            ClientSize = new Size(800, 560);
            Title_Label.SetBounds(10, 5, 500, 20);
            Data_Tab.SetBounds(10, 70, 780, 480);
            AddButton(Home_Button, "Home_Button", "Home", 10, Home_Button_Click);
            AddButton(Back_Button, "Back_Button", "Back", 100, Back_Button_Click);
            AddButton(Recovery_Button, "Recovery_Button", "Recovery", 190, Recovery_Button_Click);
            pic_main.Controls.Add(Title_Label);
            pic_main.Controls.Add(Data_Tab);
            FormClosing += iTunes_Data_FormClosing;
            FaceManager.FaceOption.LoadFaceForFormBase(this);
        }

        private static DataTable NewTable(params string[] columns)
        {
            DataTable table = new DataTable();
            foreach (string column in columns)
            {
                table.Columns.Add(column);
            }
            return table;
        }

        private void AddButton(dradalor.Controls.ImageButton button, string name, string text, int left, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.SetBounds(left, 30, 80, 30);
            button.Click += click;
            pic_main.Controls.Add(button);
        }

        private void AddPage(string title, DataTable table)
        {
            // The count is taken once, when the page is made, so rows added later do not update
            // the title.
            TabPage page = new TabPage(title + " (" + table.Rows.Count + ")");
            DataGridView view = new DataGridView();
            view.Dock = DockStyle.Fill;
            view.ReadOnly = true;
            view.AllowUserToAddRows = false;
            view.DataSource = table;
            page.Controls.Add(view);
            Data_Tab.TabPages.Add(page);
        }

        protected override void OnLoad(EventArgs e)
        {
            // LoadData must run before the pages are added, so that their titles and grids show
            // the filled tables. base.OnLoad comes last, so the Load event sees the finished
            // window.
            LoadData();
            Title_Label.Text = BackUpDevicePath;
            AddPage("Messages", dtMessage);
            AddPage("Notes", dtNotes);
            AddPage("Contacts", dtContacts);
            AddPage("Pictures", dtPictures);
            base.OnLoad(e);
        }

        /// <summary>
        /// Reads the scanned backup's records into the tables; a message takes the name of the
        /// contact whose number it came from.
        /// </summary>
        public void LoadData()
        {
            // One pointer serves all four native linked lists. Each loop follows the next pointers
            // and ends only at IntPtr.Zero, so every following native call is handed a zero
            // pointer to fill with the head of its own list.
            IntPtr ptr = IntPtr.Zero;
            NativeMethods.evreTixITRCGetPerson(ref ptr);
            for (; ptr != IntPtr.Zero; )
            {
                ABPerson person = (ABPerson)Marshal.PtrToStructure(ptr, typeof(ABPerson));
                dtContacts.Rows.Add(Native(person.PersonFirstName), Native(person.PersonLastName), Native(person.PersonNickName), Native(person.PersonMobile), Native(person.PersonHome), Native(person.PersonWork),
                    Native(person.PersonHomeEmail), Native(person.PersonWorkEmail), Native(person.PersonHomePage), Native(person.PersonBirthDay), Native(person.PersonGroup), Native(person.PersonNote),
                    Native(person.PersonOrganzation), Native(person.PersonDepartment));
                ptr = person.NextPerson;
            }
            // Contacts are read first because each message looks up its sender in dtContacts.
            NativeMethods.evreTixITRCGetSMS(ref ptr);
            for (; ptr != IntPtr.Zero; )
            {
                SMessage message = (SMessage)Marshal.PtrToStructure(ptr, typeof(SMessage));
                string address = Native(message.Address);
                // Single quotes are doubled so the address stays one literal in the filter. If
                // address 555-0100 matches a contact's Home column, the message row takes that
                // contact's names. When several contacts share the number the first match wins,
                // and when none does the names are empty.
                DataRow[] people = dtContacts.Select("Mobile = '" + address.Replace("'", "''") + "' OR Home = '" + address.Replace("'", "''") + "' OR Work = '" + address.Replace("'", "''") + "'");
                dtMessage.Rows.Add(people.Length > 0 ? people[0]["FirstName"] : "", people.Length > 0 ? people[0]["LastName"] : "", address, Native(message.Date), Native(message.SMessageFlags), Native(message.Text));
                ptr = message.NextSmessage;
            }
            NativeMethods.evreTixITRCGetNotes(ref ptr);
            for (; ptr != IntPtr.Zero; )
            {
                Notes note = (Notes)Marshal.PtrToStructure(ptr, typeof(Notes));
                dtNotes.Rows.Add(Native(note.Title), Native(note.Text), Native(note.Author), Native(note.Createdate), Native(note.Modifdate));
                ptr = note.NextNotes;
            }
            IntPtr count = IntPtr.Zero;
            NativeMethods.evreTixITRCGetDICMImage(ref ptr, ref count);
            for (; ptr != IntPtr.Zero; )
            {
                DicmImageList item = (DicmImageList)Marshal.PtrToStructure(ptr, typeof(DicmImageList));
                // Each image node points to a second structure that holds the file's name and
                // length.
                BackupFileNode file = (BackupFileNode)Marshal.PtrToStructure(item.PtrBackupFileNode, typeof(BackupFileNode));
                PicGroupItem picture = new PicGroupItem();
                picture.ImageName = Path.GetFileName(file.Name);
                // ImageName keeps only the file name, while FilePath joins the backup folder with
                // the name as stored.
                picture.FilePath = Path.Combine(BackUpDevicePath, file.Name);
                Pictures.Add(picture);
                dtPictures.Rows.Add(picture.ImageName, ParamLists.GetFileSizeString((long)file.FileLength));
                ptr = item.NextDicmImageList;
            }
        }

        private static string Native(IntPtr ptr)
        {
            return ParamLists.GetStringByIntPtr(ptr);
        }

        /// <summary>
        /// Behind the registration check, asks for a folder and recovers every table and picture into it.
        /// </summary>
        private void Recovery_Button_Click(object sender, EventArgs e)
        {
            // When IsRegist is 1, the Regist dialog opens modally first. The flag is read again
            // after that dialog closes, and recovery goes on only if the flag is no longer 1.
            if (ParamLists.IsRegist == 1)
            {
                Regist regist = new Regist();
                regist.isLoad = true;
                regist.objMainForm = objForm;
                regist.ShowDialog();
            }
            if (ParamLists.IsRegist == 1)
            {
                return;
            }
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.ShowNewFolderButton = true;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                RecoveryTo(folderBrowserDialog.SelectedPath).ShowDialog();
            }
        }

        /// <summary>
        /// The Recovery window that writes the tables and pictures into folder.
        /// </summary>
        public Recovery RecoveryTo(string folder)
        {
            // The folder is also stored in the shared ParamLists.RecoveryPath. DataList keys 1 to
            // 4 hold messages, notes, contacts and pictures; the first three are DataTables and
            // the fourth is the PicGroupItem list.
            ParamLists.RecoveryPath = folder;
            Recovery recovery = new Recovery(1, folder);
            recovery.DataList = new Dictionary<int, object>();
            recovery.DataList.Add(1, dtMessage);
            recovery.DataList.Add(2, dtNotes);
            recovery.DataList.Add(3, dtContacts);
            recovery.DataList.Add(4, Pictures);
            // The total is a fixed 30 plus one per picture, so 12 pictures give 42.
            recovery.fileTotalCount = 30 + Pictures.Count;
            return recovery;
        }

        private void Home_Button_Click(object sender, EventArgs e)
        {
            isClickBox = true;
            objForm.Show();
            // Home also disposes the drive chooser, while Back shows it again. Both dispose this
            // window rather than close it.
            objChooseDrive.Dispose();
            Dispose();
        }

        private void Back_Button_Click(object sender, EventArgs e)
        {
            isClickBox = true;
            objChooseDrive.Show();
            Dispose();
        }

        private void iTunes_Data_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A true answer ends the whole process with exit code 0. Otherwise the close is
            // cancelled and the window stays open.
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
