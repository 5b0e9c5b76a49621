/*
 * A borderless progress window copies recovered items to disk on a background thread while a UI
 * timer polls the shared counters FileCount and fileTotalCount. The constructor fixes FormType and
 * the target folder, Load starts LoadFiles and the timer together, and LoadFiles ends by
 * marshalling to SetTickEnable, which shows the final count, offers to open the folder and closes
 * the window. Stop pauses the worker while it asks, and the worker checks IsDisposed before each
 * item so a cancelled window stops it.
 */
using CustControls;
using dradalor.Controls;
using ImageButton = dradalor.Controls.ImageButton;
using FaceManager;
using brileDex.client.DataRecovery.Properties;
using PublicUntility;
using static PublicUntility.ffPlayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace brileDex.client.DataRecovery
{
	/// <summary>
	/// Progress window. FormType 0 saves rows through the native saver; any other value exports
	/// DataList. Set rows, searchMode or DataList before showing it, since Load starts the work.
	/// </summary>
	public class Recovery : FormBase
	{
		/// <summary>
		/// components owns timer1, so disposing stops the timer; Stop_Button_Click also reaches
		/// here through base.Dispose, which the worker sees through IsDisposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each SetChildIndex(…, 0) call moves a control to the front, so the last one called,
		/// Close_Button, ends up on top; the "label2" texts are replaced at runtime.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::dradalor.Controls.ImageButton.ImageType stopImages = new global::dradalor.Controls.ImageButton.ImageType();
			global::dradalor.Controls.ImageButton.ImageType closeImages = new global::dradalor.Controls.ImageButton.ImageType();
			this.timer1 = new global::System.Windows.Forms.Timer(this.components);
			this.FileCountTitle_Label = new DRMLabel();
			this.FileCount_Label = new DRMLabel();
			this.Progress_Label = new DRMLabel();
			this.Stop_Button = new ImageButton();
			this.Title_Label = new DRMLabel();
			this.progressBar1 = new ImageProcessBar();
			this.Close_Button = new ImageButton();
			((global::System.ComponentModel.ISupportInitialize)this.pic_main).BeginInit();
			this.pic_main.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.Stop_Button).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.Close_Button).BeginInit();
			base.SuspendLayout();
			this.pic_main.Size = new global::System.Drawing.Size(560, 151);
			this.timer1.Tick += new global::System.EventHandler(this.timer1_Tick);
			this.FileCountTitle_Label.AutoSize = true;
			this.FileCountTitle_Label.BackColor = global::System.Drawing.Color.Transparent;
			this.FileCountTitle_Label.Location = new global::System.Drawing.Point(32, 24);
			this.FileCountTitle_Label.Name = "FileCountTitle_Label";
			this.FileCountTitle_Label.Size = new global::System.Drawing.Size(101, 12);
			this.FileCountTitle_Label.TabIndex = 2;
			this.FileCountTitle_Label.Text = "Recovered Files:";
			this.FileCount_Label.AutoSize = true;
			this.FileCount_Label.BackColor = global::System.Drawing.Color.Transparent;
			this.FileCount_Label.Location = new global::System.Drawing.Point(44, 53);
			this.FileCount_Label.Name = "FileCount_Label";
			this.FileCount_Label.Size = new global::System.Drawing.Size(41, 12);
			this.FileCount_Label.TabIndex = 3;
			this.FileCount_Label.Text = "label2";
			this.Progress_Label.AutoSize = true;
			this.Progress_Label.BackColor = global::System.Drawing.Color.Transparent;
			this.Progress_Label.Location = new global::System.Drawing.Point(415, 70);
			this.Progress_Label.Name = "Progress_Label";
			this.Progress_Label.Size = new global::System.Drawing.Size(41, 12);
			this.Progress_Label.TabIndex = 4;
			this.Progress_Label.Text = "label2";
			this.Stop_Button.BackColor = global::System.Drawing.Color.Transparent;
			stopImages.DisableImage = null;
			stopImages.DownImage = null;
			stopImages.HoverImage = null;
			stopImages.NormalImage = null;
			stopImages.UpImage = null;
			this.Stop_Button.BackControlImage = stopImages;
			this.Stop_Button.ButtonState = null;
			this.Stop_Button.DialogResult = global::System.Windows.Forms.DialogResult.None;
			this.Stop_Button.DisabledImage = null;
			this.Stop_Button.DownImage = null;
			this.Stop_Button.ForeColor = global::System.Drawing.Color.White;
			this.Stop_Button.HoverImage = null;
			this.Stop_Button.Location = new global::System.Drawing.Point(464, 41);
			this.Stop_Button.Name = "Stop_Button";
			this.Stop_Button.NormalImage = null;
			this.Stop_Button.Size = new global::System.Drawing.Size(64, 24);
			this.Stop_Button.TabIndex = 25;
			this.Stop_Button.TabStop = false;
			this.Stop_Button.UpImage = null;
			this.Stop_Button.Click += new global::System.EventHandler(this.Stop_Button_Click);
			this.Title_Label.AutoSize = true;
			this.Title_Label.BackColor = global::System.Drawing.Color.Transparent;
			this.Title_Label.Location = new global::System.Drawing.Point(329, 9);
			this.Title_Label.Name = "Title_Label";
			this.Title_Label.Size = new global::System.Drawing.Size(41, 12);
			this.Title_Label.TabIndex = 26;
			this.Title_Label.Text = "label2";
			this.progressBar1.AlwayChangeValue = false;
			this.progressBar1.AlwayShowProgressBtn = false;
			this.progressBar1.BackColor = global::System.Drawing.Color.Transparent;
			this.progressBar1.CanChangeProgressByMouse = true;
			this.progressBar1.ElementOffset_h = 0;
			this.progressBar1.ForeColor = global::System.Drawing.Color.Yellow;
			this.progressBar1.ForeImage = null;
			this.progressBar1.IsMouseDown = false;
			this.progressBar1.IsMouseEnter = false;
			this.progressBar1.IsMouseEnterForBtn = false;
			this.progressBar1.Location = new global::System.Drawing.Point(120, 70);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.ProgressBackImage = null;
			this.progressBar1.ProgressHeight = 16;
			this.progressBar1.ProgressWidth = 289;
			this.progressBar1.ShowProgressBtn = false;
			this.progressBar1.Size = new global::System.Drawing.Size(289, 16);
			this.progressBar1.TabIndex = 27;
			this.progressBar1.ValueBtnColor = global::System.Drawing.Color.Red;
			this.progressBar1.ValueBtnImages = null;
			this.Close_Button.BackColor = global::System.Drawing.Color.Transparent;
			closeImages.DisableImage = null;
			closeImages.DownImage = null;
			closeImages.HoverImage = null;
			closeImages.NormalImage = null;
			closeImages.UpImage = null;
			this.Close_Button.BackControlImage = closeImages;
			this.Close_Button.ButtonState = null;
			this.Close_Button.DialogResult = global::System.Windows.Forms.DialogResult.None;
			this.Close_Button.DisabledImage = null;
			this.Close_Button.DownImage = null;
			this.Close_Button.ForeColor = global::System.Drawing.Color.White;
			this.Close_Button.HoverImage = null;
			this.Close_Button.Location = new global::System.Drawing.Point(464, 94);
			this.Close_Button.Name = "Close_Button";
			this.Close_Button.NormalImage = null;
			this.Close_Button.Size = new global::System.Drawing.Size(64, 24);
			this.Close_Button.TabIndex = 28;
			this.Close_Button.TabStop = false;
			this.Close_Button.UpImage = null;
			this.Close_Button.Click += new global::System.EventHandler(this.Close_Button_Click);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = Resources.touming;
			base.ClientSize = new global::System.Drawing.Size(572, 151);
			base.Controls.Add(this.Close_Button);
			base.Controls.Add(this.progressBar1);
			base.Controls.Add(this.Title_Label);
			base.Controls.Add(this.Stop_Button);
			base.Controls.Add(this.Progress_Label);
			base.Controls.Add(this.FileCount_Label);
			base.Controls.Add(this.FileCountTitle_Label);
			this.DoubleBuffered = true;
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
			base.Name = "Recovery";
			base.Opacity = 0.8;
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new global::System.EventHandler(this.Recovery_Load);
			base.Controls.SetChildIndex(this.pic_main, 0);
			base.Controls.SetChildIndex(this.FileCountTitle_Label, 0);
			base.Controls.SetChildIndex(this.FileCount_Label, 0);
			base.Controls.SetChildIndex(this.Progress_Label, 0);
			base.Controls.SetChildIndex(this.Stop_Button, 0);
			base.Controls.SetChildIndex(this.Title_Label, 0);
			base.Controls.SetChildIndex(this.progressBar1, 0);
			base.Controls.SetChildIndex(this.Close_Button, 0);
			((global::System.ComponentModel.ISupportInitialize)this.pic_main).EndInit();
			this.pic_main.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.Stop_Button).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.Close_Button).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// This overload leaves FormType at 0 and SaveFilePath unset, and neither loads the face
		/// nor reparents the controls.
		/// </summary>
		public Recovery()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// filePath becomes the root folder for every file written in either mode.
		/// </summary>
		public Recovery(int Formtype, string filePath)
		{
			this.InitializeComponent();
			FaceOption.LoadFaceForFormBase(this);
			this.SetControlParent();
			this.FormType = Formtype;
			if (this.FormType == 0)
			{
				this.Title_Label.Text = "Recovery Files ";
			}
			else
			{
				this.Title_Label.Text = "Recovery iTunes ";
			}
			this.SaveFilePath = filePath;
		}

		/// <summary>
		/// A transparent control shows its parent, so these move onto pic_main to draw over its
		/// image; MaxValue 100 fits the timer's percent.
		/// </summary>
		private void SetControlParent()
		{
			this.Title_Label.Parent = this.pic_main;
			this.FileCount_Label.Parent = this.pic_main;
			this.FileCountTitle_Label.Parent = this.pic_main;
			this.progressBar1.Parent = this.pic_main;
			this.Stop_Button.Parent = this.pic_main;
			this.Progress_Label.Parent = this.pic_main;
			this.progressBar1.MaxValue = 100;
			this.Close_Button.Parent = this.pic_main;
		}

		/// <summary>
		/// The timer starts right after the thread, so its first tick may read FileCount before any
		/// item is saved.
		/// </summary>
		private void Recovery_Load(object sender, EventArgs e)
		{
			try
			{
				this.workThread = new Thread(new ThreadStart(this.LoadFiles));
				// A background thread does not keep the process alive once the window closes.
				this.workThread.IsBackground = true;
				this.workThread.Start();
				this.timer1.Start();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Runs on the worker thread; only a full pass reaches SetTickEnable, while an early return
		/// on disposal or an exception caught by the outer handler skips it.
		/// </summary>
		private void LoadFiles()
		{
			try
			{
				if (this.FormType == 0)
				{
					this.FileCount = 0.0;
					// The timer divides by this; export mode never sets it and keeps whatever
					// value the caller left in the public field.
					this.fileTotalCount = this.rows.Length;
					string savePath = "";
					if (this.searchMode == SeachMode_Enum.BASE_MODE)
					{
						foreach (DataRow row in this.rows)
						{
							// A cancelled recovery has disposed the window; no more files are written.
							if (base.IsDisposed)
							{
								return;
							}
							try
							{
								savePath = "";
								IntPtr pathPtr = IntPtr.Zero;
								// Drops the first two characters and the last one of FILESPATH: a
								// 10-character value keeps characters 2 to 8. Values under 3
								// characters throw and are reported for that row only.
								savePath = this.SaveFilePath + row["FILESPATH"].ToString().Substring(2, row["FILESPATH"].ToString().Length - 3);
								// When a file already uses the folder's name, the folder name gets
								// a trailing '.'.
								if (File.Exists(savePath))
								{
									savePath += ".";
								}
								if (!Directory.Exists(savePath))
								{
									Directory.CreateDirectory(savePath);
								}
								savePath = savePath + "\\" + row["FILESNAME"];
								// UTF-16 byte count, two per character: a 40-character path gives
								// 80.
								pathPtr = Marshal.StringToHGlobalUni(ParamLists.TrimString(savePath, global::System.Text.Encoding.Unicode.GetByteCount(savePath)));
								// The cast unboxes FILEINDEX, so the column must hold a UInt64;
								// any other type throws and is reported for that row only.
								NativeMethods.doremisDrcoverySaveItemFile((ulong)row["FILEINDEX"], pathPtr);
								Marshal.FreeHGlobal(pathPtr);
								// Counted only after the native save returns, so rows that throw
								// are left out of the total.
								this.FileCount += 1.0;
								// Adds 10 ms per file: 100 rows take at least one second.
								Thread.Sleep(10);
							}
							catch (Exception ex)
							{
								// The message box blocks this worker until dismissed; the loop
								// then goes on with the next row.
								MessageBox.Show("Filed to save,file name:\r\n" + savePath + "\r\nError info:" + ex.Message);
							}
						}
					}
					else
					{
						// Non-BASE modes group output by FILEPARENTTYPENAME\FILETYPENAME instead
						// of the stored path.
						foreach (DataRow row in this.rows)
						{
							if (base.IsDisposed)
							{
								return;
							}
							try
							{
								savePath = "";
								IntPtr pathPtr = IntPtr.Zero;
								savePath = this.SaveFilePath + "\\" + row["FILEPARENTTYPENAME"] + "\\" + row["FILETYPENAME"];
								if (!Directory.Exists(savePath))
								{
									Directory.CreateDirectory(savePath);
								}
								savePath = savePath + "\\" + row["FILESNAME"];
								// A name that already exists is skipped and not counted, so
								// FileCount can finish below fileTotalCount.
								if (!File.Exists(savePath))
								{
									pathPtr = Marshal.StringToHGlobalUni(ParamLists.TrimString(savePath, global::System.Text.Encoding.Unicode.GetByteCount(savePath)));
									NativeMethods.doremisDrcoverySaveItemFile((ulong)row["FILEINDEX"], pathPtr);
									Marshal.FreeHGlobal(pathPtr);
									this.FileCount += 1.0;
									Thread.Sleep(10);
								}
							}
							catch (Exception ex)
							{
								MessageBox.Show("Filed to save,file name:\r\n" + savePath + "\r\nError info:" + ex.Message);
							}
						}
					}
				}
				else
				{
					// Export mode; keys 1 to 3 must hold DataTables and key 4 a
					// List<PicGroupItem>, or the casts throw into the outer handler and the export
					// stops.
					this.FileCount = 0.0;
					this.FileFactCount = 0;
					string exportPath = this.SaveFilePath;
					// Keys 1 to 4 are taken in order and absent keys are skipped. Each table
					// export adds 10 to FileCount and each picture 1, while FileFactCount counts
					// files written.
					for (int i = 1; i < 5; i++)
					{
						exportPath = this.SaveFilePath;
						if (this.DataList.ContainsKey(i))
						{
							switch (i)
							{
							case 1:
							{
								exportPath += "\\Message.txt";
								ParamLists.ExportFileName = "Message.txt";
								DataTable messageTable = (DataTable)this.DataList[i];
								this.FileCount += 10.0;
								ParamLists.DataTableToTextByMessage(messageTable, exportPath);
								this.FileFactCount++;
								break;
							}
							case 2:
							{
								exportPath += "\\Notes.txt";
								ParamLists.ExportFileName = "Notes.txt";
								DataTable notesTable = (DataTable)this.DataList[i];
								this.FileCount += 10.0;
								ParamLists.DataTableToTextByNotes(notesTable, exportPath);
								this.FileFactCount++;
								break;
							}
							case 3:
							{
								exportPath += "\\Contents.vcf";
								ParamLists.ExportFileName = "Contents.vcf";
								DataTable contactsTable = (DataTable)this.DataList[i];
								this.FileCount += 10.0;
								ParamLists.DataTableToVCF(contactsTable, exportPath);
								this.FileFactCount++;
								break;
							}
							case 4:
							{
								if (!Directory.Exists(ParamLists.RecoveryPath + "\\Recovery Image"))
								{
									Directory.CreateDirectory(ParamLists.RecoveryPath + "\\Recovery Image");
								}
								List<PicGroupItem> pictures = (List<PicGroupItem>)this.DataList[i];
								// Starts at 2 so the first clash becomes "(2)", the second "(3)",
								// whatever the picture.
								int duplicateIndex = 2;
								for (int j = 0; j < pictures.Count; j++)
								{
									if (base.IsDisposed)
									{
										return;
									}
									try
									{
										PicGroupItem picture = pictures[j];
										using Image image = Image.FromFile(picture.FilePath);
										if (File.Exists(exportPath + "\\Recovery Image\\" + ParamLists.dealWithPath(picture.ImageName)))
										{
											// "(n)" goes before the last '.': "a.jpg" with
											// duplicateIndex 2 becomes "a(2).jpg". One counter
											// serves all pictures. A name with no '.' throws and
											// that picture is reported and skipped.
											string fileName = ParamLists.dealWithPath(picture.ImageName).Insert(picture.ImageName.LastIndexOf('.'), "(" + duplicateIndex + ")");
											duplicateIndex++;
											// Backslashes are swapped for the platform separator
											// before saving.
											image.Save((exportPath + "\\Recovery Image\\" + fileName).Replace('\\', Path.DirectorySeparatorChar));
										}
										else
										{
											image.Save((exportPath + "\\Recovery Image\\" + ParamLists.dealWithPath(picture.ImageName)).Replace('\\', Path.DirectorySeparatorChar));
										}
										this.FileCount += 1.0;
										this.FileFactCount++;
										// After the loop this holds the last picture's name.
										ParamLists.ExportFileName = picture.ImageName;
										image.Dispose();
										Thread.Sleep(10);
									}
									catch (Exception ex)
									{
										MessageBox.Show("Filed to save, error info:" + ex.Message);
									}
								}
								break;
							}
							}
						}
					}
				}
				this.SetTickEnable();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Invoked from the worker once all items are done, so every control change below happens
		/// on the UI thread.
		/// </summary>
		private void SetTickEnable()
		{
			// Invoke moves this from the worker to the UI thread and holds the worker until the
			// dialog is answered.
			if (base.InvokeRequired)
			{
				base.Invoke(new Action(this.SetTickEnable));
				return;
			}
			// File mode shows FileCount; export mode shows FileFactCount, since its FileCount adds
			// 10 per table.
			if (this.FormType == 0)
			{
				this.FileCount_Label.Text = this.FileCount.ToString();
			}
			else
			{
				this.FileCount_Label.Text = this.FileFactCount.ToString();
			}
			this.Progress_Label.Text = "100%";
			this.progressBar1.Value = this.progressBar1.MaxValue;
			// The timer keeps ticking only when MiddleForms.IsSaveRecoveryFile is true; a tick
			// would overwrite the final texts set here.
			this.timer1.Enabled = MiddleForms.IsSaveRecoveryFile;
			this.Close_Button.Visible = true;
			this.Stop_Button.Visible = false;
			if (MsgBox.Show("Information", "\r\n\r\n\r\nRecovery is finished! \r\rDo you want to open the folder?", 9))
			{
				// The path is quoted so a folder with spaces reaches explorer.exe as one argument.
				Process.Start("explorer.exe", "\"" + this.SaveFilePath + "\"");
			}
			base.Close();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Runs on the UI thread, reading FileCount as the worker changes it: 3 of 12 rows
			// gives 25.
			double percent = this.FileCount / this.fileTotalCount * 100.0;
			// Convert.ToInt32 rounds halves to even: 12.5 becomes 12.
			this.progressBar1.Value = Convert.ToInt32(percent);
			// During export this shows FileCount, which jumps by 10 per table until SetTickEnable
			// replaces it with FileFactCount.
			this.FileCount_Label.Text = this.FileCount.ToString();
			this.Progress_Label.Text = this.progressBar1.Value.ToString() + "%";
		}

		private void Stop_Button_Click(object sender, EventArgs e)
		{
			if (this.workThread != null && this.workThread.IsAlive)
			{
				// The worker is paused while the question is open so nothing more is written;
				// declining resumes it where it stopped. Cancelling resumes it too, once the window
				// is disposed, so it ends before its next file.
				this.workThread.Suspend();
				if (MsgBox.Show("Warning", "\r\n\r\n\r\nDo you want to cancel the recovery?" + Environment.NewLine + "\rIf so, the selected files will not be recovered.", 9))
				{
					base.Dispose();
					this.workThread.Resume();
					base.Close();
					return;
				}
				this.workThread.Resume();
			}
		}

		private void Close_Button_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private IContainer components;

		private global::System.Windows.Forms.Timer timer1;

		private DRMLabel FileCountTitle_Label;

		private DRMLabel FileCount_Label;

		private DRMLabel Progress_Label;

		private ImageButton Stop_Button;

		private DRMLabel Title_Label;

		private ImageProcessBar progressBar1;

		private ImageButton Close_Button;

		/// <summary>
		/// Read only when FormType is 0; a null array throws at Length and the outer handler shows
		/// it.
		/// </summary>
		public DataRow[] rows;

		private int FormType;

		/// <summary>
		/// Keys 1 Message, 2 Notes, 3 Contacts as DataTables and 4 pictures; absent keys are
		/// skipped.
		/// </summary>
		public Dictionary<int, object> DataList;

		/// <summary>
		/// A double so the timer's division keeps its fraction: 1 of 3 gives 33.33.
		/// </summary>
		private double FileCount;

		/// <summary>
		/// Files actually written in export mode, one per table or picture.
		/// </summary>
		private int FileFactCount;

		/// <summary>
		/// Denominator for the timer's percent; zero gives an infinite or undefined ratio.
		/// </summary>
		public int fileTotalCount;

		/// <summary>
		/// BASE_MODE rebuilds each row's FILESPATH under SaveFilePath; any other value uses
		/// type-name folders.
		/// </summary>
		public SeachMode_Enum searchMode;

		/// <summary>
		/// Kept so Stop can suspend and resume the worker.
		/// </summary>
		private Thread workThread;

		/// <summary>
		/// Root folder joined to every output path and opened in Explorer at the end.
		/// </summary>
		private string SaveFilePath;
	}
}
