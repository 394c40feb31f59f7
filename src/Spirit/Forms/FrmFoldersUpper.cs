using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Forms
{
	/// <summary>
	/// Screen that takes a list of folders and, for each, lifts every deepest subfolder one level
	/// up under a new name, then removes the parents that were emptied.
	/// </summary>
	public class FrmFoldersUpper : Form
	{
		/// <summary>
		/// Returns a path inside parentPath named after parentPath's own name plus a space and
		/// three random letters, e.g. "D:\A" gives "D:\A\A xQb". New letters are drawn until no
		/// directory of that name exists, so the move never targets an existing folder.
		/// </summary>
		private string getNewFolderName(string parentPath)
		{
			string text = "";
			for (int i = 0; i < 3; i++)
			{
				text += this._letters[this._random.Next(0, this._letters.Length)].ToString();
			}
			string text2 = Path.Combine(parentPath, Path.GetFileName(parentPath) + " " + text);
			while (Directory.Exists(text2))
			{
				text = "";
				for (int j = 0; j < 3; j++)
				{
					text += this._letters[this._random.Next(0, this._letters.Length)].ToString();
				}
				text2 = Path.Combine(parentPath, Path.GetFileName(parentPath) + " " + text);
			}
			return text2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FrmFoldersUpper()
		{
			this._random = new Random();
			this._letters = "AaBbCcDdEdFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz".ToArray<char>();
			this.endlist = new List<string>();
			this.InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FrmFolderMoveToTop_Load(object sender, EventArgs e)
		{
			this.lvPaths.AllowDrop = true;
			this.lvPaths.DragEnter += new DragEventHandler(this.FrmImgGroup_DragEnter);
			this.lvPaths.DragDrop += new DragEventHandler(this.FrmImgGroup_DragDrop);
			this.lvPaths.Items.Clear();
			this.lvPaths.Columns.Add("位置", 570);
			this.lvPaths.View = View.Details;
			this.lvPaths.MultiSelect = true;
			this.lvPaths.HideSelection = false;
			this.lvPaths.FullRowSelect = true;
			base.FormClosing += new FormClosingEventHandler(this.FrmFoldersUpper_FormClosing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FrmFoldersUpper_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing during a run aborts the worker. workService's catch then receives the abort
			// exception and shows no box for it.
			if (this._thread != null && this._thread.IsAlive)
			{
				this._thread.Abort();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FrmImgGroup_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				string[] array = (string[])e.Data.GetData(DataFormats.FileDrop, false);
				for (int i = 0; i < array.Length; i++)
				{
					string text = array[i];
					FileInfo fileInfo = new FileInfo(text);
					// Only directories are listed; dropped files are ignored.
					if ((fileInfo.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
					{
						this.addToListView(text);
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
		/// Adds path unless an item with exactly the same text is already listed. The comparison is
		/// ordinal and case-sensitive.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void addToListView(string path)
		{
			bool flag = false;
			IEnumerator enumerator = this.lvPaths.Items.GetEnumerator();
			checked
			{
				try
				{
					while (enumerator.MoveNext())
					{
						ListViewItem listViewItem = (ListViewItem)enumerator.Current;
						if (listViewItem.Text == path)
						{
							flag = true;
						}
					}
				}
				finally
				{
					IDisposable disposable;
					if ((disposable = (enumerator as IDisposable)) != null)
					{
						disposable.Dispose();
					}
				}
				if (!flag)
				{
					this.lvPaths.Items.Add(new ListViewItem(path)
					{
						Tag = path
					});
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FrmImgGroup_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] array = (string[])e.Data.GetData(DataFormats.FileDrop, false);
				for (int i = 0; i < array.Length; i++)
				{
					string text = array[i];
					FileInfo fileInfo = new FileInfo(text);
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnAdd_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			this.addToListView(folderBrowserDialog.SelectedPath);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnDelete_Click(object sender, EventArgs e)
		{
			checked
			{
				if (this.lvPaths.SelectedItems.Count == 0)
				{
					MessageBox.Show("请先选择记录后再删除", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else if (MessageBox.Show("确定要删除吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Items are removed from the last selected index down, because each removal
					// shrinks SelectedItems and shifts the later indexes.
					for (int num = this.lvPaths.SelectedItems.Count - 1; num >= 0; num += -1)
					{
						this.lvPaths.SelectedItems[num].Remove();
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnClear_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("确定要清空吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.lvPaths.Items.Clear();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void workService()
		{
			try
			{
				checked
				{
					ListViewItem[] items = null;
					base.Invoke(new MethodInvoker(delegate
					{
						IEnumerator enumerator = this.Controls.GetEnumerator();
						try
						{
							while (enumerator.MoveNext())
							{
								Control control = (Control)enumerator.Current;
								control.Enabled = false;
							}
						}
						finally
						{
							IDisposable disposable;
							if ((disposable = (enumerator as IDisposable)) != null)
							{
								disposable.Dispose();
							}
						}
						this.progressBar.Enabled = true;
						this.progressBar.Value = 0;
						this.progressBar.Minimum = 0;
						// Maximum is the folder count and Value is raised before each folder is
						// handled, so the bar is full once the last folder starts.
						this.progressBar.Maximum = this.lvPaths.Items.Count;
						items = new ListViewItem[this.lvPaths.Items.Count];
						this.lvPaths.Items.CopyTo(items, 0);
					}));
					IEnumerator enumerator2 = items.GetEnumerator();
					try
					{
						while (enumerator2.MoveNext())
						{
							ListViewItem listViewItem = (ListViewItem)enumerator2.Current;
							string text = (string)listViewItem.Tag;
							base.Invoke(new MethodInvoker(delegate { this.progressBar.Value++; }));
							// A missing folder or a drive root stops the whole run; folders
							// earlier in the list have already been changed. Path.GetDirectoryName
							// returns null for a root such as "C:\".
							if (!Directory.Exists(text))
							{
								base.Invoke(new MethodInvoker(delegate { MessageBox.Show("目录不存在:" + text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }));
								return;
							}
							if (Path.GetDirectoryName(text) == null)
							{
								base.Invoke(new MethodInvoker(delegate { MessageBox.Show("磁盘目录不能参与操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }));
								return;
							}
							this.improveAFolderUpper(text);
						}
					}
					finally
					{
						IDisposable disposable2;
						if ((disposable2 = (enumerator2 as IDisposable)) != null)
						{
							disposable2.Dispose();
						}
					}
					base.Invoke(new MethodInvoker(delegate { MessageBox.Show("操作成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }));
				}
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
				// Runs after success, an early return, an error or an abort, so the controls are
				// always re-enabled.
				base.BeginInvoke(new MethodInvoker(delegate
				{
					IEnumerator enumerator3 = this.Controls.GetEnumerator();
					checked
					{
						try
						{
							while (enumerator3.MoveNext())
							{
								Control control2 = (Control)enumerator3.Current;
								control2.Enabled = true;
							}
						}
						finally
						{
							IDisposable disposable3;
							if ((disposable3 = (enumerator3 as IDisposable)) != null)
							{
								disposable3.Dispose();
							}
						}
					}
				}));
			}
		}

		/// <summary>
		/// All deepest folders are collected first and moved afterwards, so the tree is not changed
		/// while it is being walked. A deepest folder "D:\A\B\C" moves to "D:\A\A xQb", beside its
		/// old parent "D:\A\B".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void improveAFolderUpper(string path)
		{
			this.endlist = new List<string>();
			FileSystemInfo fileSystemInfo = new DirectoryInfo(path);
			this.GetFiles(fileSystemInfo, false);
			foreach (string text in this.endlist)
			{
				string directoryName = Path.GetDirectoryName(text);
				if (directoryName != null && !(directoryName == text))
				{
					string directoryName2 = Path.GetDirectoryName(directoryName);
					if (!(directoryName2 == directoryName))
					{
						string newFolderName = this.getNewFolderName(directoryName2);
						Directory.Move(text, newFolderName);
					}
				}
			}
			// Each moved folder's former parent is deleted only if it is now empty. A
			// non-recursive Directory.Delete throws on a non-empty folder, and that is swallowed,
			// so parents that still hold files or folders stay. Only the immediate parent is
			// tried.
			foreach (string text2 in this.endlist)
			{
				string directoryName3 = Path.GetDirectoryName(text2);
				try
				{
					if (Directory.Exists(directoryName3))
					{
						Directory.Delete(directoryName3);
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Adds to endlist every folder below the start that has no non-system subfolder. The start
		/// is entered with isend false, so it is never added itself. A child is entered with true
		/// and drops to false once it has a subfolder. Files do not count, so a deepest folder may
		/// still hold files.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GetFiles(FileSystemInfo fileSystemInfo, bool isend)
		{
			bool exists = fileSystemInfo.Exists;
			if (exists)
			{
				DirectoryInfo directoryInfo = fileSystemInfo as DirectoryInfo;
				if (directoryInfo != null)
				{
					FileSystemInfo[] fileSystemInfos = directoryInfo.GetFileSystemInfos();
					checked
					{
						for (int i = 0; i < fileSystemInfos.Length; i++)
						{
							bool flag = (fileSystemInfos[i].Attributes & FileAttributes.System) != FileAttributes.System;
							bool flag2 = flag;
							if (flag2)
							{
								bool flag3 = (fileSystemInfos[i].Attributes & FileAttributes.Directory) == FileAttributes.Directory;
								if (flag3)
								{
									isend = false;
									this.GetFiles(fileSystemInfos[i], true);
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
		}

		[DebuggerNonUserCode]
		[MethodImpl(MethodImplOptions.NoInlining)]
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

		[MethodImpl(MethodImplOptions.NoInlining)]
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
			base.Load += new EventHandler(this.FrmFolderMoveToTop_Load);
			base.ResumeLayout(false);
		}

		private Thread _thread;
		private Random _random;
		private char[] _letters;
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
