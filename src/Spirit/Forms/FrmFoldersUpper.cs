/*
 * Lets the user gather folders in a list, by dragging them in or through a browse dialog, and then
 * moves each bottom-level folder found beneath them up into its grandparent folder.
 * btnExecute_Click starts workService on a new thread. workService copies the list on the form's
 * thread, checks each root and passes it to improveAFolderUpper. That method fills the shared
 * endlist through collectEndFolders, moves each collected folder under a name from
 * getNewFolderName, and then removes the emptied parent folders. Progress and messages go back to
 * the form through Invoke, and the controls stay disabled until the run ends.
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
	public class FrmFoldersUpper : Form
	{
		/// <summary>
		/// Builds a path inside parentPath from parentPath's own last segment, a space and three
		/// characters picked at random from _letters, and draws again while a directory of that
		/// name exists. For parentPath C:\A this gives a path such as C:\A\A qRt.
		/// </summary>
		private string getNewFolderName(string parentPath)
		{
			string letters = "";
			for (int i = 0; i < 3; i++)
			{
				letters += this._letters[this._random.Next(0, this._letters.Length)].ToString();
			}
			string newPath = Path.Combine(parentPath, Path.GetFileName(parentPath) + " " + letters);
			while (Directory.Exists(newPath))
			{
				letters = "";
				for (int j = 0; j < 3; j++)
				{
					letters += this._letters[this._random.Next(0, this._letters.Length)].ToString();
				}
				newPath = Path.Combine(parentPath, Path.GetFileName(parentPath) + " " + letters);
			}
			return newPath;
		}

		public FrmFoldersUpper()
		{
			this._random = new Random();
			this._letters = "AaBbCcDdEdFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz".ToCharArray();
			this.endlist = new List<string>();
			this.InitializeComponent();
		}

		/// <summary>
		/// The drag-and-drop and closing handlers are attached here rather than in
		/// InitializeComponent. The single column shows the full path of each listed folder.
		/// </summary>
		private void FrmFoldersUpper_Load(object sender, EventArgs e)
		{
			this.lvPaths.AllowDrop = true;
			this.lvPaths.DragEnter += new DragEventHandler(this.lvPaths_DragEnter);
			this.lvPaths.DragDrop += new DragEventHandler(this.lvPaths_DragDrop);
			this.lvPaths.Items.Clear();
			this.lvPaths.Columns.Add("位置", 570);
			this.lvPaths.View = View.Details;
			this.lvPaths.MultiSelect = true;
			this.lvPaths.HideSelection = false;
			this.lvPaths.FullRowSelect = true;
			base.FormClosing += new FormClosingEventHandler(this.FrmFoldersUpper_FormClosing);
		}

		private void FrmFoldersUpper_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing during a run aborts the worker. workService's catch then receives the abort
			// exception and shows no box for it.
			if (this._thread != null && this._thread.IsAlive)
			{
				this._thread.Abort();
			}
		}

		/// <summary>
		/// Only dropped entries whose attributes carry the Directory flag are listed, and dropped
		/// files are skipped without a message. Any exception, such as a path that cannot be read,
		/// is shown in a box.
		/// </summary>
		private void lvPaths_DragDrop(object sender, DragEventArgs e)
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
						this.addToListView(path);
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
		/// A path whose text exactly equals an item already listed is skipped, so adding the same
		/// folder twice keeps one row. The Tag holds the path that workService later reads on the
		/// worker thread.
		/// </summary>
		private void addToListView(string path)
		{
			bool listed = false;
			foreach (ListViewItem listViewItem in this.lvPaths.Items)
			{
				if (listViewItem.Text == path)
				{
					listed = true;
				}
			}
			if (!listed)
			{
				this.lvPaths.Items.Add(new ListViewItem(path)
				{
					Tag = path
				});
			}
		}

		/// <summary>
		/// A copy cursor is shown as soon as one dropped entry is a directory. A drop of only files
		/// leaves Effect unchanged, and data with no file list is refused.
		/// </summary>
		private void lvPaths_DragEnter(object sender, DragEventArgs e)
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

		private void btnAdd_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			this.addToListView(folderBrowserDialog.SelectedPath);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.lvPaths.SelectedItems.Count == 0)
			{
				MessageBox.Show("请先选择记录后再删除", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else if (MessageBox.Show("确定要删除吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Removal runs from the last selected item backwards. Each Remove shrinks
				// SelectedItems, so a forward index would skip the item that slides into the
				// removed slot.
				for (int i = this.lvPaths.SelectedItems.Count - 1; i >= 0; i--)
				{
					this.lvPaths.SelectedItems[i].Remove();
				}
			}
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("确定要清空吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.lvPaths.Items.Clear();
			}
		}

		private void btnExecute_Click(object sender, EventArgs e)
		{
			if (this.lvPaths.Items.Count == 0)
			{
				MessageBox.Show("先添加文件夹再试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// A click during a run is ignored, so that two workers never share endlist.
			if (this._thread != null && this._thread.IsAlive)
			{
				return;
			}
			// A new thread is started per click. workService disables every control as its first
			// step, and reaches the controls only through Invoke on the form's own thread.
			this._thread = new Thread(new ThreadStart(this.workService));
			this._thread.Start();
		}

		private void workService()
		{
			try
			{
				// The items are copied into an array on the form's thread, so the loop below reads
				// a snapshot and not the live ListView.
				ListViewItem[] items = null;
				base.Invoke(new MethodInvoker(delegate
				{
					foreach (Control control in this.Controls)
					{
						control.Enabled = false;
					}
					this.progressBar.Enabled = true;
					this.progressBar.Value = 0;
					this.progressBar.Minimum = 0;
					this.progressBar.Maximum = this.lvPaths.Items.Count;
					items = new ListViewItem[this.lvPaths.Items.Count];
					this.lvPaths.Items.CopyTo(items, 0);
				}));
				foreach (ListViewItem listViewItem in items)
				{
					string path = (string)listViewItem.Tag;
					// The bar advances before each root is checked, so it counts roots reached
					// rather than roots finished.
					base.Invoke(new MethodInvoker(delegate { this.progressBar.Value++; }));
					// A missing folder, or a drive root such as C:\ (for which GetDirectoryName
					// returns null), stops the whole run. Roots earlier in the list stay changed
					// and the success box is not shown, but finally still re-enables the controls.
					if (!Directory.Exists(path))
					{
						base.Invoke(new MethodInvoker(delegate { MessageBox.Show("目录不存在:" + path, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }));
						return;
					}
					if (Path.GetDirectoryName(path) == null)
					{
						base.Invoke(new MethodInvoker(delegate { MessageBox.Show("磁盘目录不能参与操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }));
						return;
					}
					this.improveAFolderUpper(path);
				}
				base.Invoke(new MethodInvoker(delegate { MessageBox.Show("操作成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }));
			}
			catch (Exception ex)
			{
				// An aborted thread raises ThreadAbortException into this catch, and no box is
				// shown for it. Here and in finally the form's thread is not waited for, because
				// an Abort called on that thread waits until this thread leaves catch or finally.
				if (!(ex is ThreadAbortException))
				{
					base.BeginInvoke(new MethodInvoker(delegate { MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }));
				}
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
		/// endlist is rebuilt for each root, and passing false keeps the root itself out of it even
		/// when the root has no subfolders. For example, with root C:\A and leaf C:\A\B\C, the
		/// parent is C:\A\B and the grandparent is C:\A, so C moves to a path like C:\A\A xYz.
		/// </summary>
		private void improveAFolderUpper(string path)
		{
			this.endlist = new List<string>();
			FileSystemInfo fileSystemInfo = new DirectoryInfo(path);
			this.collectEndFolders(fileSystemInfo, false);
			foreach (string folder in this.endlist)
			{
				string parentPath = Path.GetDirectoryName(folder);
				if (parentPath != null && parentPath != folder)
				{
					string grandparentPath = Path.GetDirectoryName(parentPath);
					if (grandparentPath != parentPath)
					{
						string newFolderName = this.getNewFolderName(grandparentPath);
						Directory.Move(folder, newFolderName);
					}
				}
			}
			// Parents are removed only after every move, because several leaves can share one
			// parent; the Exists check skips a parent already deleted for a sibling.
			// Directory.Delete without recursion fails on a parent that still holds files or other
			// folders. That failure is swallowed, and the parent stays.
			foreach (string folder in this.endlist)
			{
				string parentPath = Path.GetDirectoryName(folder);
				try
				{
					if (Directory.Exists(parentPath))
					{
						Directory.Delete(parentPath);
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Walks the tree depth-first and adds to endlist each directory below the first call that
		/// has no non-system subdirectory; files do not count. isend starts true for every child
		/// and turns false once one non-system subdirectory is seen. Entries with the System
		/// attribute are neither descended into nor counted, so a folder holding only such
		/// subfolders is still added.
		/// </summary>
		private void collectEndFolders(FileSystemInfo fileSystemInfo, bool isend)
		{
			if (fileSystemInfo.Exists)
			{
				DirectoryInfo directoryInfo = fileSystemInfo as DirectoryInfo;
				if (directoryInfo != null)
				{
					FileSystemInfo[] fileSystemInfos = directoryInfo.GetFileSystemInfos();
					for (int i = 0; i < fileSystemInfos.Length; i++)
					{
						if ((fileSystemInfos[i].Attributes & FileAttributes.System) != FileAttributes.System)
						{
							if ((fileSystemInfos[i].Attributes & FileAttributes.Directory) == FileAttributes.Directory)
							{
								isend = false;
								this.collectEndFolders(fileSystemInfos[i], true);
							}
						}
					}
					if (isend)
					{
						this.endlist.Add(fileSystemInfo.FullName);
					}
				}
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
			this.lvPaths = new ListView();
			this.btnAdd = new Button();
			this.btnDelete = new Button();
			this.btnExecute = new Button();
			this.progressBar = new ProgressBar();
			this.btnClear = new Button();
			base.SuspendLayout();
			this.lvPaths.HideSelection = false;
			this.lvPaths.Location = new Point(12, 12);
			this.lvPaths.Name = "lvPaths";
			this.lvPaths.Size = new Size(591, 351);
			this.lvPaths.TabIndex = 0;
			this.lvPaths.UseCompatibleStateImageBehavior = false;
			this.btnAdd.Location = new Point(609, 12);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(75, 23);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "添加";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnDelete.Location = new Point(609, 41);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new Size(75, 23);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "删除";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.btnExecute.Location = new Point(609, 388);
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.Size = new Size(75, 23);
			this.btnExecute.TabIndex = 3;
			this.btnExecute.Text = "开始";
			this.btnExecute.UseVisualStyleBackColor = true;
			this.btnExecute.Click += new EventHandler(this.btnExecute_Click);
			this.progressBar.Location = new Point(12, 388);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(591, 23);
			this.progressBar.TabIndex = 4;
			this.btnClear.Location = new Point(609, 340);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new Size(75, 23);
			this.btnClear.TabIndex = 5;
			this.btnClear.Text = "清空";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new EventHandler(this.btnClear_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(699, 429);
			base.Controls.Add(this.btnClear);
			base.Controls.Add(this.progressBar);
			base.Controls.Add(this.btnExecute);
			base.Controls.Add(this.btnDelete);
			base.Controls.Add(this.btnAdd);
			base.Controls.Add(this.lvPaths);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmFoldersUpper";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "最后一层文件夹上移";
			base.Load += new EventHandler(this.FrmFoldersUpper_Load);
			base.ResumeLayout(false);
		}

		private Thread _thread;
		private Random _random;
		private char[] _letters;
		/// <summary>
		/// Shared between improveAFolderUpper and collectEndFolders; during a run only the worker
		/// thread uses it.
		/// </summary>
		private List<string> endlist;
		private IContainer components;
		private ListView lvPaths;
		private Button btnAdd;
		private Button btnDelete;
		private Button btnExecute;
		private ProgressBar progressBar;
		private Button btnClear;
	}
}
