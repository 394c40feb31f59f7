/*
 * Sorts the files of a chosen folder tree into subfolders by image shape. btnStart_Click starts
 * workService on a new thread. workService reads the path on the form's thread and lists that
 * folder and all its subfolders. It then opens each file in them as an image and passes it to
 * saveFile with a kind name: 正 for equal sides, 横 for wider, 竖 for taller, 非 when the file cannot
 * be loaded. saveFile moves the file into a subfolder of that name beside it. The path comes from
 * the text box, a browse dialog or a dropped folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Forms
{
	public class FrmImgGroup : Form
	{
		public FrmImgGroup()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The path is checked here on the form's thread, and workService reads the text again
		/// after disabling the controls.
		/// </summary>
		private void btnStart_Click(object sender, EventArgs e)
		{
			if (!Directory.Exists(this.txtPath.Text.Trim()))
			{
				MessageBox.Show("文件夹位置不存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// A click during a run is ignored, so that two workers never move the same files.
			// workService reaches the controls only through Invoke on the form's own thread.
			if (this._thread != null && this._thread.IsAlive)
			{
				return;
			}
			this._thread = new Thread(new ThreadStart(this.workService));
			this._thread.Start();
		}

		private void workService()
		{
			try
			{
				string path = null;
				base.Invoke(new MethodInvoker(delegate
				{
					foreach (Control control in this.Controls)
					{
						control.Enabled = false;
					}
					this.progressBar1.Enabled = true;
					path = this.txtPath.Text.Trim();
				}));
				// The folder list is taken before any file moves, so kind folders created during
				// the run are not visited. Kind folders already present are in the list and are
				// skipped below.
				string[] directories = Directory.GetDirectories(path, "*.*", SearchOption.AllDirectories);
				List<string> list = new List<string>();
				list.Add(path);
				list.AddRange(directories);
				base.Invoke(new MethodInvoker(delegate
				{
					this.progressBar1.Value = 0;
					this.progressBar1.Minimum = 0;
					this.progressBar1.Maximum = list.Count;
				}));
				foreach (string folder in list)
				{
					base.Invoke(new MethodInvoker(delegate { this.progressBar1.Value++; }));
					string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(folder);
					// Folders named after one of the four kinds hold files already sorted and are
					// left alone. The name is taken without its extension, so a folder such as
					// 横.old is skipped too.
					if (fileNameWithoutExtension != "横" && fileNameWithoutExtension != "竖" && fileNameWithoutExtension != "正" && fileNameWithoutExtension != "非")
					{
						string[] files = Directory.GetFiles(folder, "*.*", SearchOption.TopDirectoryOnly);
						foreach (string file in files)
						{
							string kind;
							try
							{
								// The using block disposes the image before saveFile runs.
								// Image.FromFile keeps the file open while the image lives, and
								// the move would fail on a file still open.
								using (Image image = Image.FromFile(file))
								{
									// Equal sides are handled first, so the next branch sees only
									// width greater than height. A 1920 by 1080 image becomes 横,
									// and a 1080 by 1920 image becomes 竖.
									if (image.Width == image.Height)
									{
										kind = "正";
									}
									else if (image.Width >= image.Height)
									{
										kind = "横";
									}
									else
									{
										kind = "竖";
									}
								}
							}
							catch
							{
								// This handles files Image.FromFile cannot load.
								kind = "非";
							}
							// A move that throws leaves the loop and ends the run.
							this.saveFile(file, kind);
						}
					}
				}
				base.Invoke(new MethodInvoker(delegate { MessageBox.Show("操作完成", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }));
			}
			catch (Exception ex)
			{
				// Here and in finally the form's thread is not waited for, because an Abort called
				// on that thread waits until this thread leaves catch or finally.
				base.BeginInvoke(new MethodInvoker(delegate { MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand); }));
			}
			finally
			{
				base.BeginInvoke(new MethodInvoker(delegate
				{
					foreach (Control control in this.Controls)
					{
						control.Enabled = true;
					}
				}));
			}
		}

		/// <summary>
		/// For C:\pics\a.jpg and kind 横 the target is C:\pics\横\a.jpg. A file of that name already
		/// in the kind folder is deleted first, because File.Move fails when the target exists, so
		/// the moved file replaces it.
		/// </summary>
		private void saveFile(string fileName, string kindName)
		{
			string kindFolder = Path.Combine(Path.GetDirectoryName(fileName), kindName);
			if (!Directory.Exists(kindFolder))
			{
				Directory.CreateDirectory(kindFolder);
			}
			string newPath = Path.Combine(kindFolder, Path.GetFileName(fileName));
			if (File.Exists(newPath))
			{
				File.Delete(newPath);
			}
			File.Move(fileName, newPath);
		}

		private void btnPath_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			this.txtPath.Text = folderBrowserDialog.SelectedPath;
		}

		private void FrmImgGroup_Load(object sender, EventArgs e)
		{
			base.FormClosing += new FormClosingEventHandler(this.FrmImgGroup_FormClosing);
			base.AllowDrop = true;
			base.DragEnter += new DragEventHandler(this.FrmImgGroup_DragEnter);
			base.DragDrop += new DragEventHandler(this.FrmImgGroup_DragDrop);
		}

		/// <summary>
		/// Each dropped directory overwrites the text box in turn, so when several folders are
		/// dropped the last one in the list is kept; files are ignored.
		/// </summary>
		private void FrmImgGroup_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
				for (int i = 0; i < paths.Length; i++)
				{
					string path = paths[i];
					FileInfo fileInfo = new FileInfo(path);
					if ((fileInfo.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
					{
						this.txtPath.Text = path;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// As in the drop handler, a copy cursor appears once one entry is a directory, and a drop
		/// of only files leaves Effect unchanged.
		/// </summary>
		private void FrmImgGroup_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
				for (int i = 0; i < paths.Length; i++)
				{
					string path = paths[i];
					FileInfo fileInfo = new FileInfo(path);
					if ((fileInfo.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
					{
						e.Effect = DragDropEffects.Copy;
						return;
					}
				}
				return;
			}
			e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Closing during a run aborts the worker, so no further files are moved once the form goes
		/// away.
		/// </summary>
		private void FrmImgGroup_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this._thread != null && this._thread.IsAlive)
			{
				this._thread.Abort();
			}
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.txtPath = new TextBox();
			this.btnPath = new Button();
			this.progressBar1 = new ProgressBar();
			this.btnStart = new Button();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(35, 48);
			this.label1.Name = "label1";
			this.label1.Size = new Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "文件夹位置";
			this.txtPath.Location = new Point(106, 45);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new Size(397, 21);
			this.txtPath.TabIndex = 1;
			this.btnPath.Location = new Point(509, 43);
			this.btnPath.Name = "btnPath";
			this.btnPath.Size = new Size(75, 23);
			this.btnPath.TabIndex = 2;
			this.btnPath.Text = "选择...";
			this.btnPath.UseVisualStyleBackColor = true;
			this.btnPath.Click += new EventHandler(this.btnPath_Click);
			this.progressBar1.Location = new Point(106, 115);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new Size(397, 23);
			this.progressBar1.TabIndex = 3;
			this.btnStart.Location = new Point(509, 115);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new Size(75, 23);
			this.btnStart.TabIndex = 4;
			this.btnStart.Text = "开始";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new EventHandler(this.btnStart_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(629, 177);
			base.Controls.Add(this.btnStart);
			base.Controls.Add(this.progressBar1);
			base.Controls.Add(this.btnPath);
			base.Controls.Add(this.txtPath);
			base.Controls.Add(this.label1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmImgGroup";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "图片横竖屏分组";
			base.Load += new EventHandler(this.FrmImgGroup_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private Thread _thread;
		private IContainer components;
		private Label label1;
		private TextBox txtPath;
		private Button btnPath;
		private ProgressBar progressBar1;
		private Button btnStart;
	}
}
