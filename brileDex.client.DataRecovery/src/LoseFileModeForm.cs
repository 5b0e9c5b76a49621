/*
 * Shows the results of a lost-file scan and drives the native recovery engine through
 * `ffPlayer.NativeMethods`. On load it builds the result `DataTable` for the current `searchType`:
 * base mode gets file and path columns, raw mode gets check and type columns. Once the form is
 * shown it starts `SearchFile` on a background thread, along with the timers that refresh the
 * view. Pause, resume and stop switch the engine and those timers together. Home, back, close and
 * recovery first require `ParamLists.checkSearchFileIsFinished`, and navigation offers to save the
 * project while `ParamLists.isSaveScan` is false. Recovery collects the marked rows and passes
 * them to a modal `Recovery` dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using CustControls;

using dradalor.Controls;

using brileDex.client.DataRecovery.Properties;

using PublicUntility;

namespace brileDex.client.DataRecovery
{
	public partial class LoseFileModeForm : FormBase
	{
		private int fileCount = 1;

		private List<TreeNode> FindNode = new List<TreeNode>();

		private Dictionary<TreeNodeCollection, TreeNode> fileTypeNodes = new Dictionary<TreeNodeCollection, TreeNode>();

		private Dictionary<TreeNodeCollection, TreeNode> filePathNodes = new Dictionary<TreeNodeCollection, TreeNode>();

		private bool CanLoop = true;

		private string SelectNodeName = "";

		private int rowIndex = -1;

		private string ParentNodeName = "";

		private bool isCheck = true;

		private string PubNodeTag = "";

		/// <summary>
		/// `SetControlParent` has to run after `InitializeComponent`, because it re-parents the
		/// controls that call creates. The window icon is the first icon extracted from the running
		/// executable.
		/// </summary>
		public LoseFileModeForm()
		{
			InitializeComponent();
			FaceManager.FaceOption.LoadFaceForFormBase(this);
			SetControlParent();
			base.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
			Show_FileInfo_Panel.SetDoubleBuffered(true);
		}

		/// <summary>
		/// Nests the controls inside `pic_main` instead of the form, so they are laid out and drawn
		/// over the picture box. The result area forms its own tree: `Show_Panel`, then
		/// `Show_Top_Panel`, then the progress and preview panels, and the grids inside
		/// `Show_FileInfo_Panel`.
		/// </summary>
		private void SetControlParent()
		{
			Title_Label.Parent = pic_main;
			Home_Button.Parent = pic_main;
			Home_Label.Parent = pic_main;
			Back_Button.Parent = pic_main;
			Back_Label.Parent = pic_main;
			Savecan_Label.Parent = pic_main;
			SaveScan_Button.Parent = pic_main;
			Recovery_Button.Parent = pic_main;
			Recovery_Label.Parent = pic_main;
			Stop_Button.Parent = pic_main;
			Stop_Label.Parent = pic_main;
			Pause_Button.Parent = pic_main;
			Pause_Label.Parent = pic_main;
			Resume_Button.Parent = pic_main;
			Resume_Label.Parent = pic_main;
			FileType_Button.Parent = pic_main;
			Path_Button.Parent = pic_main;
			FileType_Tree.Parent = pic_main;
			Path_Tree.Parent = pic_main;
			Total_Label.Parent = pic_main;
			treeNodeCount_Lable.Parent = pic_main;
			Close_Button.Parent = pic_main;
			ShowFileDetails_Button.Parent = pic_main;
			ShowFilePreview_Button.Parent = pic_main;
			CopyRight_Label.Parent = pic_main;
			Show_Panel.Parent = pic_main;
			Show_Top_Panel.Parent = Show_Panel;
			Show_FileInfo_Panel.Parent = Show_Panel;
			panel_progress.Parent = Show_Top_Panel;
			ShowPreview_Panel.Parent = Show_Top_Panel;
			progressBar1.Parent = panel_progress;
			FilesFind_Label.Parent = panel_progress;
			File_label.Parent = panel_progress;
			spent_Label.Parent = panel_progress;
			time_Spent_Label.Parent = panel_progress;
			Second_Label.Parent = panel_progress;
			Seconds_Left_Label.Parent = panel_progress;
			progress_Label.Parent = panel_progress;
			richTextBox1.Parent = ShowPreview_Panel;
			ShowPic_Panel.Parent = ShowPreview_Panel;
			ShowPicture_panel.Parent = ShowPreview_Panel;
			ShowPic_PicBox.Parent = ShowPicture_panel;
			ShowError_Label.Parent = ShowPic_Panel;
			BaseMode_View.Parent = Show_FileInfo_Panel;
			RAWMode_View.Parent = Show_FileInfo_Panel;
			ShowSoft_PicBox.Parent = Show_FileInfo_Panel;
		}

		private void LoseFileMode_Load(object sender, EventArgs e)
		{
			if (Path_Tree.Nodes.Count > 0)
			{
				Path_Tree.Nodes[0].Expand();
			}
			// Each load starts with an empty `listSource`.
			listSource = new Dictionary<string, List<DataRow>>();
			// Base mode keys its table on `FILEINDEX`, so adding a second row with an index
			// already present throws a `ConstraintException`. `FILEISPATH` and `FILEISFILETYPE`
			// hold the marks that `Recovery_Button_Click` later selects on.
			if (searchType == SeachMode_Enum.BASE_MODE)
			{
				btUnrecovery = Resources.UnRecovery;
				btCanReCovery = Resources.CanRecovery;
				btMayBeReCovery = Resources.MaybeRecovery;
				dtBaseModeFileInfo = new DataTable("BaseModeFiles");
				dtBaseModeFileInfo.Columns.Add("FILEIMAGE", typeof(Bitmap));
				dtBaseModeFileInfo.Columns.Add("FILESNAME", typeof(string));
				dtBaseModeFileInfo.Columns.Add("FILESIZE", typeof(string));
				dtBaseModeFileInfo.Columns.Add("FILESPATH", typeof(string));
				dtBaseModeFileInfo.Columns.Add("CREATETIME", typeof(string));
				dtBaseModeFileInfo.Columns.Add("MODIFIEDTIME", typeof(string));
				dtBaseModeFileInfo.Columns.Add("STATUS", typeof(string));
				dtBaseModeFileInfo.Columns.Add("FILESVISPATH", typeof(string));
				dtBaseModeFileInfo.Columns.Add("FILEEXTENSION", typeof(string));
				dtBaseModeFileInfo.Columns.Add("FILEVISSIZE", typeof(long));
				dtBaseModeFileInfo.Columns.Add("FILEEXTENSIONID", typeof(int));
				dtBaseModeFileInfo.Columns.Add("FILEINDEX", typeof(ulong));
				dtBaseModeFileInfo.Columns.Add("FILEPARENTEXTENSIONID", typeof(int));
				dtBaseModeFileInfo.Columns.Add("FILEFACTSIZE", typeof(long));
				dtBaseModeFileInfo.Columns.Add("FILEFILTER", typeof(string));
				dtBaseModeFileInfo.Columns.Add("FILEISFILETYPE", typeof(bool));
				dtBaseModeFileInfo.Columns.Add("FILEISPATH", typeof(bool));
				dtBaseModeFileInfo.PrimaryKey = new DataColumn[1]
				{
					dtBaseModeFileInfo.Columns["FILEINDEX"]
				};
				Path_Tree.Visible = true;
				Path_Button.Visible = true;
				BaseMode_View.Visible = true;
				RAWMode_View.VirtualMode = false;
			}
			else if (searchType == SeachMode_Enum.RAW_MODE)
			{
				dtRAWModeFileInfo = new DataTable("RAWModeFiles");
				dtRAWModeFileInfo.Columns.Add("CHECK", typeof(bool));
				dtRAWModeFileInfo.Columns.Add("FILEINDEX", typeof(ulong));
				dtRAWModeFileInfo.Columns.Add("FILESNAME", typeof(string));
				dtRAWModeFileInfo.Columns.Add("FILEDISSIZE", typeof(string));
				dtRAWModeFileInfo.Columns.Add("FILEVISSIZE", typeof(long));
				dtRAWModeFileInfo.Columns.Add("FILETYPEID", typeof(long));
				dtRAWModeFileInfo.Columns.Add("FILETYPENAME", typeof(string));
				dtRAWModeFileInfo.Columns.Add("FILEPARENTTYPENAME", typeof(string));
				dtRAWModeFileInfo.Columns.Add("FILEFILTER", typeof(string));
				dtRAWModeFileInfo.Columns.Add("FILEPARENTEXTENSIONID", typeof(string));
				// `Clone` copies the schema before the primary key is set, so `dtTempRawMode` has
				// the same columns but no key and can hold repeated indexes.
				dtTempRawMode = dtRAWModeFileInfo.Clone();
				dtRAWModeFileInfo.PrimaryKey = new DataColumn[1]
				{
					dtRAWModeFileInfo.Columns["FILEINDEX"]
				};
				// Raw mode hides the path tree and its button, leaving only the file-type tree and
				// the raw grid.
				Path_Tree.Visible = false;
				Path_Button.Visible = false;
				RAWMode_View.Visible = true;
				BaseMode_View.Visible = false;
			}
			panel_progress.Visible = true;
			Filter_Panel.Visible = false;
			Path_Tree.ExpandAll();
			// Calls both click handlers with null arguments to apply the starting view: the
			// file-type tree and the preview layout.
			FileType_Button_Click(null, null);
			ShowFilePreview_Button_Click(null, null);
			// A fresh scan counts as unsaved, so home, back and close will offer to save it.
			ParamLists.isSaveScan = false;
			// A `TextBox` ignores a set `Height` while `AutoSize` is on, so `AutoSize` is turned
			// off first.
			Filter_TextBox.AutoSize = false;
			Filter_TextBox.Height = 100;
		}

		/// <summary>
		/// The search starts on `Shown` rather than `Load`, so the window is already on screen. Any
		/// earlier search thread is aborted before the shared `ParamLists.threadUse` is replaced,
		/// and `diskPartIndex` is passed to `SearchFile` as its parameter.
		/// </summary>
		private void LoseFileMode_Shown(object sender, EventArgs e)
		{
			if (ParamLists.threadUse != null)
			{
				ParamLists.threadUse.Abort();
			}
			ParamLists.threadUse = new Thread(SearchFile);
			ParamLists.threadUse.SetApartmentState(ApartmentState.STA);
			ParamLists.threadUse.Name = "SearchFile";
			ParamLists.threadUse.Start(diskPartIndex);
			ShowTopPanelInfo_Tick.Start();
			// Only the refresh timer matching the search mode is started, along with its grid's
			// first column made read-only.
			if (searchType == SeachMode_Enum.BASE_MODE)
			{
				BaseMode_Tick.Enabled = true;
				BaseMode_Tick.Start();
				BaseMode_View.Columns[0].ReadOnly = true;
			}
			else if (searchType == SeachMode_Enum.RAW_MODE)
			{
				RAWMode_View.Columns[0].ReadOnly = true;
				RawMode_Tick.Enabled = true;
				RawMode_Tick.Start();
			}
			timer_AddDataModifyNodeText.Start();
		}

		/// <summary>
		/// Keeps the point grabbed at mouse-down under the cursor. For example, a grab at (30,10)
		/// in the form with the cursor at screen (500,300) puts the form at (470,290).
		/// </summary>
		private void LoseFileModeForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (isMouseDown)
			{
				Point mousePosition = Control.MousePosition;
				mousePosition.Offset(mouseOffset.X, mouseOffset.Y);
				base.Location = mousePosition;
			}
		}

		private void LoseFileModeForm_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}

		private void LoseFileModeForm_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// The offset is stored negated so that `MouseMove` can add it straight to the
				// screen position.
				mouseOffset = new Point(-e.X, -e.Y);
				isMouseDown = true;
			}
		}

		/// <summary>
		/// With `-1`, `SaveScan` closes this form itself after a save or a "No" answer. The code
		/// then aborts the search thread, stops the engine, clears the shared filter and extension
		/// state, returns to `objForm`, and disposes both the drive chooser and this form.
		/// </summary>
		private void Home_Button_Click(object sender, EventArgs e)
		{
			if (!ParamLists.checkSearchFileIsFinished)
			{
				MsgBox.Show("Error", "\r\n\r\n\r\nThe file is under searching," + Environment.NewLine + "\rplease stop the searching first.", 8);
				return;
			}
			if (!ParamLists.isSaveScan)
			{
				SaveScan(-1);
			}
			if (ParamLists.threadUse != null)
			{
				ParamLists.threadUse.Abort();
			}
			ffPlayer.NativeMethods.doremisDrcoverySearchStop();
			ParamLists.DicCheckFilterNode.Clear();
			ParamLists.ExtensionType.Clear();
			// The extension ids start again with the table, so the next scan's type nodes get
			// the ids of their own rows and none repeats.
			ParamLists.ExtensionCount = 0;
			isClickBox = true;
			objForm.Show();
			objChooseDrive.Dispose();
			Dispose();
		}

		private void Back_Button_Click(object sender, EventArgs e)
		{
			if (!ParamLists.checkSearchFileIsFinished)
			{
				MsgBox.Show("Error", "\r\n\r\n\r\nThe file is under searching," + Environment.NewLine + "\rplease stop the searching first.", 8);
				return;
			}
			// Unlike home, back neither aborts the search thread nor clears `DicCheckFilterNode`.
			// It disposes the form held in `MiddleForms.losefileForm` and shows the drive chooser
			// again.
			isClickBox = true;
			if (!ParamLists.isSaveScan)
			{
				SaveScan(-1);
			}
			ffPlayer.NativeMethods.doremisDrcoverySearchStop();
			ParamLists.ExtensionType.Clear();
			ParamLists.ExtensionCount = 0;
			MiddleForms.losefileForm.Dispose();
			objChooseDrive.Show();
		}

		private void SetDataViewCellBackColor(viewControl view)
		{
		}

		private void SaveScan_Button_Click(object sender, EventArgs e)
		{
			if (!ParamLists.checkSearchFileIsFinished)
			{
				MsgBox.Show("Error", "\r\n\r\n\r\nThe file is under searching," + Environment.NewLine + " \rplease stop the searching first.", 8);
				return;
			}
			// Saving twice is refused while the current results are already marked as saved.
			if (ParamLists.isSaveScan)
			{
				MsgBox.Show("Error", "\r\n\r\n\r\nThe scanned contents have already been saved." + Environment.NewLine + "\rNo need to save again.", 8);
				return;
			}
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			// `DefaultExt` adds the project extension when the user types a name without one.
			saveFileDialog.DefaultExt = "DataRecoveryProj";
			saveFileDialog.Filter = "Project File(*.DataRecoveryProj)|*.DataRecoveryProj";
			saveFileDialog.FileName = "Untitled";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// The save runs on this thread; the message boxes shown when it finishes are handed
				// back to the UI thread, as two threads drawing at once corrupt memory under Mono.
				Thread thread = new Thread(InvokeSaveProject);
				thread.Name = "InvokeSave";
				thread.SetApartmentState(ApartmentState.STA);
				thread.Start(saveFileDialog.FileName);
			}
		}

		/// <summary>
		/// Runs on its own thread so the native save does not block the UI thread. Only a save
		/// that succeeded marks the project as saved, so a failed one is offered again by the
		/// close and navigation prompts.
		/// </summary>
		private void InvokeSaveProject(object FilePath)
		{
			// `ExtensionType` is emptied before the engine writes the project.
			ParamLists.ExtensionType.Clear();
			int num = ffPlayer.NativeMethods.doremisDrcoverySaveProject(FilePath.ToString());
			ParamLists.isSaveScan = num == 0;
			if (num == 0)
			{
				Invoke(new Action(() => MsgBox.Show("Information", "\r\n\r\n\r\n\r\nSave successfully.", 10)));
			}
			else
			{
				Invoke(new Action(() => MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nSave failed, please try again.", 12)));
			}
		}

		/// <summary>
		/// Pauses the engine so the results stay still while the user decides. On "Yes" with a file
		/// chosen, the search is stopped and saved. Then a `type` of `-1` (the navigation path)
		/// closes the form, and any other value shows a success message. Cancelling the file dialog
		/// resumes the search.
		/// </summary>
		private void SaveScan(int type)
		{
			ffPlayer.NativeMethods.doremisDrcoverySearchPause();
			string text = MsgBoxWithCancel.Show("Warning", "\r\n\r\n\r\nDo you want to save the scanning" + Environment.NewLine + " results for recovery later?", 9);
			if (text == "Yes")
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.DefaultExt = "DataRecoveryProj";
				saveFileDialog.Filter = "Project File(*.DataRecoveryProj)|*.DataRecoveryProj";
				saveFileDialog.FileName = "Untitled";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					ffPlayer.NativeMethods.doremisDrcoverySearchStop();
					// A failed save is reported and leaves the scan unsaved.
					if (ffPlayer.NativeMethods.doremisDrcoverySaveProject(saveFileDialog.FileName) != 0)
					{
						MsgBox.Show("Warning", "\r\n\r\n\r\n\r\nSave failed, please try again.", 12);
						return;
					}
					ParamLists.isSaveScan = true;
					if (type == -1)
					{
						isClickBox = true;
						Close();
					}
					else
					{
						Invoke(new Action(() => MsgBox.Show("Information", "\r\n\r\n\r\n\r\nSave successfully.", 10)));
					}
				}
				else
				{
					ffPlayer.NativeMethods.doremisDrcoverySearchResume();
				}
			}
			else if (text == "No" && type == -1)
			{
				isClickBox = true;
				Close();
			}
		}

		private void Min_Button_Click(object sender, EventArgs e)
		{
			base.WindowState = FormWindowState.Minimized;
			// The drive chooser form is minimised together with this one.
			objChooseDrive.WindowState = FormWindowState.Minimized;
		}

		private void Pause_Button_Click(object sender, EventArgs e)
		{
			// Every refresh timer is switched off before the engine pauses, so no tick reads the
			// results while paused. The resume button then replaces the pause button.
			ShowTopPanelInfo_Tick.Enabled = false;
			BaseMode_Tick.Enabled = false;
			timer_AddDataModifyNodeText.Enabled = false;
			RawMode_Tick.Enabled = false;
			ffPlayer.NativeMethods.doremisDrcoverySearchPause();
			Resume_Button.Visible = true;
			Resume_Label.Visible = true;
			Resume_Label.Enabled = true;
			Resume_Button.Enabled = true;
			Pause_Button.Visible = false;
			Pause_Label.Visible = false;
		}

		private void Resume_Button_Click(object sender, EventArgs e)
		{
			// Resume reverses pause in the opposite order: the engine restarts first, then the
			// timers. Only the timer for the current mode is enabled; the else-branch covers any
			// mode other than base.
			ffPlayer.NativeMethods.doremisDrcoverySearchResume();
			Pause_Button.Visible = true;
			Pause_Label.Visible = true;
			Pause_Label.Enabled = true;
			Pause_Button.Enabled = true;
			Resume_Button.Visible = false;
			Resume_Label.Visible = false;
			ShowTopPanelInfo_Tick.Enabled = true;
			if (searchType == SeachMode_Enum.BASE_MODE)
			{
				BaseMode_Tick.Enabled = true;
			}
			else
			{
				RawMode_Tick.Enabled = true;
			}
			timer_AddDataModifyNodeText.Enabled = true;
		}

		private void Min_Button_Resize(object sender, EventArgs e)
		{
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			// Stops the engine and all four timers before `GetFileFinished` runs, so no tick fires
			// while the search is being finished.
			ffPlayer.NativeMethods.doremisDrcoverySearchStop();
			BaseMode_Tick.Stop();
			RawMode_Tick.Stop();
			ShowTopPanelInfo_Tick.Stop();
			timer_AddDataModifyNodeText.Stop();
			GetFileFinished();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			if (!ParamLists.checkSearchFileIsFinished)
			{
				MsgBox.Show("Error", "\r\n\r\n\r\nThe file is under searching," + Environment.NewLine + "\rplease stop the searching first.", 8);
				return;
			}
			// Every path that leaves calls `Environment.Exit`, which ends the whole process rather
			// than just closing the form.
			if (!ParamLists.isSaveScan)
			{
				string text = MsgBoxWithCancel.Show("Warning", "\r\n\r\n\r\nDo you want to save the scanning results " + Environment.NewLine + "\rfor recovery later?", 7);
				if (text == "Yes")
				{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					saveFileDialog.DefaultExt = "DataRecoveryProj";
					saveFileDialog.Filter = "Project File(*.DataRecoveryProj)|*.DataRecoveryProj";
					saveFileDialog.FileName = "Untitled";
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						// The project is saved from the engine's results, which are released only
						// once the save succeeded, right before the process exits.
						ParamLists.ProjectFilePath = saveFileDialog.FileName;
						// Only a save that returns 0 releases the engine with
						// `doremisDrcoveryUnInit` and exits. A failed save keeps the window open.
						int num = ffPlayer.NativeMethods.doremisDrcoverySaveProject(saveFileDialog.FileName);
						if (num == 0)
						{
							ffPlayer.NativeMethods.doremisDrcoveryUnInit();
							isClickBox = true;
							Environment.Exit(0);
						}
						else
						{
							MsgBox.Show("Error", "\r\n\r\n\r\n\r\nFailed save scan, please try again.", 8);
						}
					}
					else
					{
						// Cancelling the file dialog resumes the search and keeps the window open.
						ffPlayer.NativeMethods.doremisDrcoverySearchResume();
					}
				}
				else if (text == "No")
				{
					isClickBox = true;
					Environment.Exit(0);
				}
			}
			else
			{
				isClickBox = true;
				Environment.Exit(0);
			}
		}

		private void Recovery_Button_Click(object sender, EventArgs e)
		{
			if (!ParamLists.checkSearchFileIsFinished)
			{
				MsgBox.Show("Error", "\r\n\r\n\r\nThe file is under searching," + Environment.NewLine + "\rplease stop the searching first.", 8);
				return;
			}
			// Registration is checked a second time after the `Regist` dialog closes, so recovery
			// continues only if the dialog changed `IsRegist` away from 1.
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
				// `Remove(2)` keeps only the drive part of the chosen folder, so `D:\Out` gives
				// `D:`. That is compared with the root node of the path tree. When they match,
				// recovery continues only if the question box returns true.
				if (MiddleForms.losefileForm.Path_Tree.Nodes[0].Text == folderBrowserDialog.SelectedPath.Remove(2) && !MsgBox.Show("Question", "\r\n\r\nThe saving path cannot be the same as the " + Environment.NewLine + "\roriginal one. Please change the saving path " + Environment.NewLine + "\ror use a removable storage device to save " + Environment.NewLine + "\rthe recovered data.", 13))
				{
					return;
				}
				// In base mode, the marks are read from whichever tree is visible: `FILEISPATH`
				// when the path tree shows, otherwise `FILEISFILETYPE`. Raw mode uses `CHECK`. The
				// string `'True'` in each filter is converted to match the bool column.
				DataRow[] rows = null;
				if (searchType == SeachMode_Enum.BASE_MODE)
				{
					if (Path_Tree.Visible)
					{
						rows = dtBaseModeFileInfo.Select("FILEISPATH = '" + bool.TrueString + "'");
					}
					else
					{
						rows = dtBaseModeFileInfo.Select("FILEISFILETYPE = '" + bool.TrueString + "'");
					}
				}
				else
				{
					rows = dtRAWModeFileInfo.Select("CHECK = '" + bool.TrueString + "'");
				}
				if (rows.Length <= 0)
				{
					MsgBox.Show("Error", "\r\n\r\n\r\n\r\nplease select the file needed to recovery!", 8);
					return;
				}
				ParamLists.ExtensionType.Clear();
				// The marked rows and the search mode go to the modal `Recovery` dialog, together
				// with the chosen folder.
				Recovery recovery = new Recovery(0, folderBrowserDialog.SelectedPath);
				recovery.rows = rows;
				recovery.searchMode = searchType;
				recovery.ShowDialog();
			}
		}

		private void ShowFilePreview_Button_Click(object sender, EventArgs e)
		{
			Show_FileInfo_Panel.Visible = true;
			Show_Top_Panel.Visible = true;
			viewControl viewControl = (RAWMode_View.Visible ? RAWMode_View : BaseMode_View);
			// The width column of the visible grid is set to 141 pixels when it holds more than 11
			// rows, and 158 otherwise, a difference of 17.
			if (viewControl.Rows.Count > 11)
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
			else if (viewControl.Name == "RAWMode_View")
			{
				RAWMode_View.Columns["RawFileDisSize"].Width = 158;
			}
			else
			{
				BaseMode_View.Columns["CREATETIME"].Width = 158;
			}
			// The preview button gets its selected image in every state except disabled, while the
			// details button gets its normal images, so preview shows as the active view.
			ShowFilePreview_Button.ButtonBackground.Default = Resources.preview_3;
			ShowFilePreview_Button.ButtonBackground.MouseEnter = Resources.preview_3;
			ShowFilePreview_Button.ButtonBackground.MouseDown = Resources.preview_3;
			ShowFilePreview_Button.ButtonBackground.Selected = Resources.preview_3;
			ShowFilePreview_Button.ButtonBackground.Disabled = Resources.preview_4;
			ShowFileDetails_Button.ButtonBackground.Default = Resources.details_1;
			ShowFileDetails_Button.ButtonBackground.MouseEnter = Resources.details_2;
			ShowFileDetails_Button.ButtonBackground.MouseDown = Resources.details_3;
			ShowFileDetails_Button.ButtonBackground.Selected = Resources.details_2;
			ShowFileDetails_Button.ButtonBackground.Disabled = Resources.details_4;
		}
	}
}
