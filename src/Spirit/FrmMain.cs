/*
 * Hosts the main window of a batch file-renaming tool. Files chosen through dialogs, drag and drop
 * or a list file become rows of one DataTable, and a virtual-mode ListView draws those rows on
 * demand through listView_RetrieveVirtualItem and buildListViewItem. Most rename operations read
 * each row's NewFileName, split it into base name and extension, rewrite one part and redraw, so
 * operations build on each other until FrmBatch or another form acts on the table. Sorting,
 * shuffling and filtering build a replacement table, so the dataTable field is reassigned and
 * handed to FrmSearch. A background thread fills two volatile fields that a one-second UI timer
 * polls for an upgrade prompt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Spirit.Baidu;
using Spirit.Forms;
using Spirit.PriroTor.Utils;
using PriroTor.Forms;
using PriroTor.Model;
using PriroTor.Setting;
using PriroTor.Utils;

namespace Spirit
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// 无参构造
        /// </summary>
        public FrmMain()
        {
            // Only the table is built here. The ListView, its image lists and the icon provider
            // are set up later in FrmSpirit_Load, so nothing in the constructor may touch them.
            InitializeComponent();
            initDataTable();
        }

        /// <summary>
        /// 构造并从程序目录下的列表文件加载文件
        /// </summary>
        /// <param name="fn"></param>
        public FrmMain(string fn)
        {
            InitializeComponent();
            initDataTable();
            // Path.Combine returns fn unchanged when fn is already rooted, so a full path also
            // works. A relative name is resolved against the executable's folder, not the current
            // directory.
            string listPath = Path.Combine(Application.StartupPath, fn);
            if (File.Exists(listPath))
            {
                // Read and added once the form has loaded: Mono's ListView fetches the virtual items
                // as soon as VirtualMode is switched on in initListView, before its handler exists.
                // A file or path that cannot be read is reported as the other ways of adding do.
                this.Load += delegate
                {
                    // This handler is subscribed after InitializeComponent wired FrmSpirit_Load,
                    // so it runs second, when initListView and the icon provider already exist.
                    try
                    {
                        string[] lines = File.ReadAllLines(listPath, Encoding.UTF8);
                        List<string> list = new List<string>();
                        foreach (string line in lines)
                        {
                            // Lines are trimmed before use, so leading or trailing spaces in the
                            // list file do not become part of a path, and blank lines are dropped.
                            string trimmed = line.Trim();
                            if (trimmed == "")
                            {
                                continue;
                            }
                            list.Add(trimmed);
                        }
                        // addToListView drops paths already in the table and hidden files, then
                        // updates the virtual list size and the counter label.
                        addToListView(list.ToArray());
                    }
                    catch (System.Exception ex)
                    {
                        // The handler stops at the first read failure, so in that case no row from
                        // the file is added.
                        MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                };
            }
        }

        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSpirit_Load(object sender, EventArgs e)
        {
            // initListView must run first. It creates the small and large ImageList objects that
            // IconImageProvider receives, switches on VirtualMode and hooks RetrieveVirtualItem.
            initListView();
            iconImageProvider = new IconImageProvider(this.lvFiles.SmallImageList, this.lvFiles.LargeImageList);
            // Starts the background check. The timerUpgrade timer, which the designer enables with
            // a 1000 ms interval, is what later shows the result.
            initTimerUpgrade();
            // InitializeComponent gives the context menu items no Click handlers. They are wired
            // here to the toolbar handlers, so each item behaves exactly like its toolbar button.
            initContextMenusClickEvents();
        }

        #region 初始化右键菜单事件关联
        /// <summary>
        /// 给右键菜单项关联指定事件函数
        /// </summary>
        private void initContextMenusClickEvents()
        {
            //右键菜单
            this.cMenuEdit.Click += CMenuEdit_Click;
            // Clear, restore, name check, batch rename and import share the toolbar handlers, so
            // any change to those handlers also changes these menu items.
            this.cMenuClear.Click += btnClear_Click;
            this.cMenuRestore.Click += btnRestore_Click;
            this.cMenuNamesCheck.Click += btnNamesCheck_Click;
            this.cMenuStartBachRename.Click += btnStartBatchRename_Click;
            this.cMenuImport.Click += btnImport_Click;

            // The four export items call the same exportFilenames wrappers as the toolbar
            // drop-down, so both places produce identical files.
            this.cMenuNameWithExtension.Click += btnNameWithExtension_Click;
            this.cMenuNameWithoutExtension.Click += btnNameWithoutExtension_Click;
            this.cMenuPathAndNameWithExtension.Click += btnPathAndNameWithExtension_Click;
            this.cMenuPathAndNameWithoutExtension.Click += btnPathAndNameWithoutExtension_Click;

            this.cMenuOpenFolder.Click += cMenuOpenFolder_Click;
            this.cMenuDelete.Click += CMenuDelete_Click;
            this.cMenuFilter.Click+= btnFilter_Click;
        }


        /// <summary>
        /// 菜单删除行记录（仅从列表删除，不删除文件）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CMenuDelete_Click(object sender, EventArgs e)
        {
            // Only rows leave the table; no file on disk is touched. Declining the prompt leaves
            // the list unchanged.
            if (MessageBox.Show("确定要删除选中的文件？", "提示", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Rows are gathered first and removed afterwards, because removing while walking
            // SelectedIndices would shift the indices of later rows and pick the wrong ones. In
            // virtual mode Items[index] builds the item through RetrieveVirtualItem, and its Tag
            // is the DataRow.
            List<DataRow> rowList = new List<DataRow>();
            foreach (int index in this.lvFiles.SelectedIndices)
            {
                DataRow row = (DataRow)this.lvFiles.Items[index].Tag;
                rowList.Add(row);
            }
            foreach (DataRow row in rowList)
            {
                dataTable.Rows.Remove(row);
            }
            // VirtualListSize must follow Rows.Count, or RetrieveVirtualItem would be asked for
            // indices past the end of the table.
            this.lvFiles.VirtualListSize = dataTable.Rows.Count;
            this.lvFiles.Invalidate();
            this.labelMsg.Text = dataTable.Rows.Count + " 个对象";
        }


        /// <summary>
        /// 菜单编辑文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CMenuEdit_Click(object sender, EventArgs e)
        {
            // Only the first selected row is edited, even when several are selected.
            if (lvFiles.SelectedIndices.Count == 0)
            {
                return;
            }
            var item = lvFiles.Items[lvFiles.SelectedIndices[0]];
            if (item == null)
            {
                return;
            }
            // The Tag set in buildListViewItem is the DataRow itself, so writing to it changes the
            // shared table directly.
            System.Data.DataRow row = item.Tag as System.Data.DataRow;
            string path = (string)row["Path"];
            string oldName = (string)row["FileName"];
            string newName = (string)row["NewFileName"];
            string state = (string)row["State"];
            //弹出窗体手动改名
            FrmEdit frm = new FrmEdit(path, oldName, newName, state);
            // Cancelling leaves NewFileName untouched. Only OK copies FrmEdit.NewFileName back,
            // and Invalidate redraws so the preview column shows it.
            var rtn = frm.ShowDialog();
            if (rtn != DialogResult.OK)
            {
                return;
            }
            row["NewFileName"] = frm.NewFileName;
            this.lvFiles.Invalidate();
        }



        #endregion

        #region 升级检查

        /// <summary>
        /// 启动升级检查线程
        /// </summary>
        private void initTimerUpgrade()
        {
            // IsBackground lets the process exit even if the check has not finished, and the form
            // stays responsive while the check runs.
            new Thread(upgradeCheckService) { IsBackground = true }.Start();
        }
        /// <summary>
        /// Written by the background thread and read by timerUpgrade_Tick on the UI thread.
        /// volatile makes each write visible to the timer without a lock, and an empty string means
        /// no upgrade was reported.
        /// </summary>
        private volatile string _upgradeUrl = "";
        private volatile string _message = "";
        /// <summary>
        /// Counts timer ticks. Only the UI thread touches it, so it needs no volatile.
        /// </summary>
        private int _timerIndex;
        void upgradeCheckService()
        {
            //第一次检查
            string url = "";
            string message = "";
            // The fields are set only when NeedUpGrade returns true. Otherwise both stay empty and
            // the timer never prompts. The url is assigned before the message, and the timer waits
            // until both are non-empty.
            if (HtmlHelper.NeedUpGrade(SoftWare.FileNameSpirit, 2d, ref url, ref message))
            {
                _upgradeUrl = url;
                _message = message;
            }
        }

        /// <summary>
        /// 升级提醒定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerUpgrade_Tick(object sender, EventArgs e)
        {
            // With the 1000 ms interval the timer polls for roughly eleven seconds. On the tick
            // where the count passes 10 it stops, but that same tick still performs the check
            // below.
            _timerIndex++;
            if (_timerIndex > 10)
            {
                timerUpgrade.Stop();
            }
            // Both values must be set. The timer is stopped before the box appears, so later ticks
            // cannot open a second prompt while the modal box is up.
            if (_upgradeUrl != "" && _message != "")
            {
                timerUpgrade.Stop();
                if (MessageBox.Show(_message + "\r\n去官网下载最新版本？", "提示", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        Uri uri;
                        // Only an absolute http or https address is passed to Process.Start. Any
                        // other text is ignored silently, as are exceptions from starting the
                        // browser.
                        if (Uri.TryCreate(_upgradeUrl, UriKind.Absolute, out uri) &&
                            (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                        {
                            Process.Start(uri.AbsoluteUri);
                        }
                    }
                    catch { }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        #endregion

        #region 加载数据

        /// <summary>
        /// Holds every row shown in lvFiles. Several operations replace this object, so code should
        /// read the field each time instead of caching it.
        /// </summary>
        private DataTable dataTable;
        /// <summary>
        /// Created in FrmSpirit_Load from lvFiles' image lists. buildListViewItem uses it to pick
        /// each row's icon index.
        /// </summary>
        private IconImageProvider iconImageProvider;

        /// <summary>
        /// 加载窗体：初始化数据集
        /// </summary>
        private void initDataTable()
        {
            // The path column holds the lower-cased full path and is the primary key for duplicate
            // detection. Path holds the path as given, FileName the original name, NewFileName the
            // preview being edited, and State the per-row status text.
            dataTable = new DataTable();
            dataTable.Columns.Add(new DataColumn("path", typeof(string)));
            // DataTable allows two columns whose names differ only in case, and the row indexer
            // with an exact name still picks the right one, so the spelling of path versus Path
            // matters throughout the file.
            dataTable.Columns.Add(new DataColumn("Path", typeof(string)));
            dataTable.Columns.Add(new DataColumn("FileName", typeof(string)));
            dataTable.Columns.Add(new DataColumn("NewFileName", typeof(string)));
            dataTable.Columns.Add(new DataColumn("State", typeof(string)));

            // With path as key, adding a second row with the same lower-cased path throws
            // ConstraintException. addToListView checks its own list first so it never reaches
            // that.
            dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns["path"] };
        }

        #endregion

        #region 文件列表视图处理

        /// <summary>
        /// 加载窗体：初始化ListView
        /// </summary>
        private void initListView()
        {
            // Both image lists are created here and handed to IconImageProvider in FrmSpirit_Load.
            // A 32-bit colour depth keeps icon transparency in the small images.
            this.lvFiles.SmallImageList = new ImageList();
            this.lvFiles.SmallImageList.ImageSize = new Size(16, 16);
            this.lvFiles.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.lvFiles.LargeImageList = new ImageList();

            this.lvFiles.FullRowSelect = true;
            this.lvFiles.HideSelection = false;
            this.lvFiles.View = View.Details;

            // Each column's Name equals a DataTable column name, and LvFiles_ColumnClick uses that
            // name as the sort expression. Renaming either side breaks sorting.
            this.lvFiles.Columns.Clear();
            this.lvFiles.Columns.Add(new ColumnHeader
            {
                Name = "FileName",
                Text = "名称",
                Width = 400
            });
            this.lvFiles.Columns.Add(new ColumnHeader
            {
                Name = "NewFileName",
                Text = "预览",
                Width = 400
            });
            this.lvFiles.Columns.Add(new ColumnHeader
            {
                Name = "State",
                Text = "状态",
                Width = 300
            });

            // Once VirtualMode is on, the list holds no items of its own. VirtualListSize decides
            // the row count, and RetrieveVirtualItem builds each visible item from dataTable.
            this.lvFiles.VirtualMode = true;
            this.lvFiles.ColumnClick += LvFiles_ColumnClick;
            this.lvFiles.RetrieveVirtualItem += listView_RetrieveVirtualItem;
            this.lvFiles.MouseDoubleClick += LvFiles_MouseDoubleClick;

            // Drops are accepted only for file lists, as LvFiles_DragEnter decides.
            this.lvFiles.AllowDrop = true;
            this.lvFiles.DragEnter += LvFiles_DragEnter;
            this.lvFiles.DragDrop += LvFiles_DragDrop;

        }
        /// <summary>
        /// ListView拖放项行为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LvFiles_DragEnter(object sender, DragEventArgs e)
        {
            // Anything other than a file-drop payload, such as dragged text, gets the None effect
            // and cannot be dropped.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// ListView拖放项处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LvFiles_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Each dropped entry is either a folder, expanded to the files in every subfolder,
                // or a single file. addToListView runs once per entry, so if one entry throws, the
                // entries added before it stay in the list and the rest are skipped.
                string[] dirPathArr = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                foreach (string f in dirPathArr)
                {
                    if (CommonUtils.IsDirectory(f))
                    {
                        var files = Directory.GetFiles(f, "*.*", SearchOption.AllDirectories);
                        addToListView(files);
                    }
                    else
                    {
                        addToListView(new string[] { f });
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnOpenFiles_Click(object sender, EventArgs e)
        {
            try
            {
                // Multiselect lets one dialog add many files. The chosen FileNames go through the
                // same addToListView filtering as every other source.
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = "选择文件（可以多选）";
                dialog.Multiselect = true;
                DialogResult result = dialog.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                addToListView(dialog.FileNames);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnOpenDirectory_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.ShowNewFolderButton = false;
            folder.Description = "请选择要打开的目录，获取当前目录下的文件，不支持文件夹嵌套。";
            DialogResult result = folder.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                // TopDirectoryOnly takes only the files directly inside the chosen folder;
                // subfolders and their contents are ignored.
                string[] pathArr = System.IO.Directory.GetFiles(folder.SelectedPath, "*.*",
                    SearchOption.TopDirectoryOnly);
                addToListView(pathArr);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        private void btnOpenDirectoryNesting_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.ShowNewFolderButton = false;
            folder.Description = "请选择要打开的目录，获取当前目录下全部的文件，支持文件夹嵌套。。";
            DialogResult result = folder.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                // AllDirectories walks the whole tree, so a large folder can take a while, and the
                // wait cursor stays until addToListView returns. An unreadable subfolder makes
                // GetFiles throw, so nothing from this folder is added.
                string[] pathArr = System.IO.Directory.GetFiles(folder.SelectedPath, "*.*",
                    SearchOption.AllDirectories);
                addToListView(pathArr);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Every source of files ends here. Blank paths, paths already in the table (compared in
        /// lower case) and hidden files are skipped. Each kept path becomes a row whose NewFileName
        /// starts equal to FileName and whose State is empty.
        /// </summary>
        private void addToListView(string[] pathArr)
        {
            //已经添加的文件从列表中删除
            List<string> pathList = new List<string>();
            // Collects the lower-cased keys already present, so duplicates are caught here before
            // the primary key constraint could throw.
            foreach (DataRow row in dataTable.Rows)
            {
                string path = (string)row["path"];
                pathList.Add(path);
            }

            //加载到列表
            foreach (string path in pathArr)
            {
                if (path.Trim() == "")
                {
                    continue;
                }
                // Paths are compared in lower case because the key column stores lower case, so
                // C:\A.txt and c:\a.TXT count as the same file.
                if (pathList.Contains(path.ToLower()))
                {
                    //过滤字典中已经存在的相同文件
                    continue;
                }
                // Reads the attributes of each path from the file system; hidden files are left
                // out entirely.
                if ((new FileInfo(path).Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                {
                    //过滤隐藏的文件，例如缩略图
                    continue;
                }
                string fileName = Path.GetFileName(path);
                //添加新文件到列表
                var newRow = dataTable.NewRow();
                newRow["path"] = path.ToLower();
                newRow["Path"] = path;
                newRow["FileName"] = fileName;
                newRow["NewFileName"] = fileName;
                newRow["State"] = "";
                // Adding the new key to the local list also catches repeats inside the same
                // pathArr, such as one file listed twice in a list file.
                pathList.Add(path.ToLower());
                dataTable.Rows.Add(newRow);
            }
            // The virtual size and the count label are refreshed once, after all rows are in.
            this.lvFiles.VirtualListSize = dataTable.Rows.Count;
            this.lvFiles.Invalidate();
            this.labelMsg.Text = dataTable.Rows.Count + " 个对象";
        }

        /// <summary>
        /// 列表鼠标双击编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LvFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // GetItemAt returns null when the double click hits empty space below the last row,
            // and then nothing happens.
            var item = this.lvFiles.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                return;
            }
            // Same edit flow as CMenuEdit_Click, but it targets the row under the mouse instead of
            // the selection.
            System.Data.DataRow row = item.Tag as System.Data.DataRow;
            string path = (string)row["Path"];
            string oldName = (string)row["FileName"];
            string newName = (string)row["NewFileName"];
            string state = (string)row["State"];
            //弹出窗体手动改名
            FrmEdit frm = new FrmEdit(path, oldName, newName, state);
            var rtn = frm.ShowDialog();
            if (rtn != DialogResult.OK)
            {
                return;
            }
            row["NewFileName"] = frm.NewFileName;
            this.lvFiles.Invalidate();
        }

        private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // The handler must always set e.Item. When the table is empty it returns a blank
            // placeholder instead of indexing an empty Rows collection.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                // e.ItemIndex maps straight onto the current row order, so sorting or shuffling
                // the table reorders the view with no extra mapping.
                e.Item = buildListViewItem(dataTable.Rows[e.ItemIndex]);
            }
            else
            {
                var item = new ListViewItem();
                item.Text = "";
                item.SubItems.Add("");
                e.Item = item;
            }
        }

        private void LvFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // In virtual mode Items.Count equals VirtualListSize, so header clicks on an empty
            // list are ignored.
            if (this.lvFiles.Items.Count == 0)
            {
                return;
            }
            //获取排序前的序列
            ColumnHeader ch = this.lvFiles.Columns[e.Column];
            // The sort direction is kept in the header's Tag. A header that was never clicked has
            // no Tag and sorts DESC first, then alternates ASC, DESC and so on. Each column
            // remembers its own direction.
            string tag = ch.Tag == null ? "" : (string)ch.Tag;
            if (tag == "" || tag == "ASC")
            {
                tag = "DESC";
            }
            else
            {
                tag = "ASC";
            }
            ch.Tag = tag;//保存排序后的序列
            string columnName = ch.Name;
            // Clone copies only the schema, including the primary key. Select returns the rows in
            // sorted order, and ImportRow copies each one into the new table in that order.
            // Example: names b, a, c with the expression "FileName DESC" become c, b, a.
            DataTable newTable = dataTable.Clone();
            foreach (var row in dataTable.Select("", columnName + " " + tag))
            {
                newTable.ImportRow(row);
            }
            // AcceptChanges marks the imported rows as unchanged, so the new table starts with no
            // pending row states.
            newTable.AcceptChanges();
            this.dataTable = newTable;
            // dataTable now points at a different object, so FrmSearch is given the new table.
            FrmSearch.UpdateDataTable(dataTable);
            this.lvFiles.VirtualListSize = dataTable.Rows.Count;
            this.lvFiles.Invalidate();
        }

        private ListViewItem buildListViewItem(DataRow dataRow)
        {
            // Column order must match initListView: the text is FileName, the first subitem
            // NewFileName, the second State.
            var item = new ListViewItem((string)dataRow["FileName"])
            {
                UseItemStyleForSubItems = false,
                ImageIndex = iconImageProvider.GetIconImageIndex((string)dataRow["Path"]),
                SubItems =
                {
                    (string) dataRow["NewFileName"]
                }
            };
            string state = (string) dataRow["State"];
            item.SubItems.Add(state);
            item.Tag = dataRow;
            // UseItemStyleForSubItems is false, so this colour applies to the State cell alone.
            // Only the exact text 成功 is blue; any other state, including the empty one, is red,
            // though an empty cell shows nothing.
            item.SubItems[2].ForeColor = state == "成功" ? Color.Blue : Color.Red;
            return item;
        }

        #endregion

        #region 菜单事件

        /// <summary>
        /// Like the other rename buttons, this works on every row of the table, not on the
        /// selection. It starts from NewFileName, so earlier edits are kept and built upon.
        /// </summary>
        private void btnCase_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            FrmCase frm = new FrmCase();
            DialogResult result = frm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            FileNameCaseInfo nameCase = frm.NameCase;
            try
            {
                Cursor = Cursors.WaitCursor;
                FileNameCaseStyle fileNameCaseStyle = nameCase.NameCase;
                ExtensionCaseStyle extensionCase = nameCase.ExtensionCase;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string fileName = (string)dataRow["NewFileName"];
                    // Base name and extension are cased separately. Path.GetExtension keeps the
                    // leading dot, so the extension looks like ".jpg". A name without a dot has an
                    // empty extension, which every casing leaves empty.
                    string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                    switch (fileNameCaseStyle)
                    {
                        case FileNameCaseStyle.Uppercase:
                            shortFileName = shortFileName.ToUpper();
                            break;
                        case FileNameCaseStyle.Lowercase:
                            shortFileName = shortFileName.ToLower();
                            break;
                        case FileNameCaseStyle.TitleCase:
                            // ToTitleCase follows the current thread culture and leaves words that
                            // are entirely upper case unchanged, so "MY file" becomes "MY File".
                            shortFileName = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(shortFileName);
                            break;
                        case FileNameCaseStyle.None:
                            break;
                    }
                    string extension = Path.GetExtension(fileName);
                    switch (extensionCase)
                    {
                        case ExtensionCaseStyle.Uppercase:
                            extension = extension.ToUpper();
                            break;
                        case ExtensionCaseStyle.Lowercase:
                            extension = extension.ToLower();
                            break;
                        case ExtensionCaseStyle.TitleCase:
                            extension = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(extension);
                            break;
                        case ExtensionCaseStyle.None:
                            break;
                    }
                    dataRow["NewFileName"] = shortFileName + extension;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                // Invalidate sits in finally, so the list is redrawn even if a row fails halfway;
                // rows changed before the failure keep their new names.
                lvFiles.Invalidate();
            }
        }

        /// <summary>
        /// Shows a warning and returns true when there are no rows, so callers can return straight
        /// away.
        /// </summary>
        private bool isListViewEmpty()
        {
            if (this.lvFiles.Items.Count == 0)
            {
                MessageBox.Show("文件列表为空，请先添加文件。", "提示",
                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            return false;
        }
        private void btnExtension_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            FrmExtention frm = new FrmExtention();
            DialogResult result = frm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                // Replace-all mode gives every row the same extension, whatever it had before.
                if (frm.rbtnAll.Checked)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        string shortFileName = Path.GetFileNameWithoutExtension((string)dataRow["NewFileName"]);
                        // The text box value goes through CommonUtils.GetExtension before it is
                        // appended to the unchanged base name.
                        string ext = CommonUtils.GetExtension(frm.txtNewAllExt.Text.Trim());
                        dataRow["NewFileName"] = shortFileName + ext;
                    }
                }
                else
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        string fileName = (string)dataRow["NewFileName"];
                        string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                        string ext = Path.GetExtension(fileName);
                        string oldExt = CommonUtils.GetExtension(frm.txtOldExt.Text.Trim());
                        string newExt = CommonUtils.GetExtension(frm.txtNewExt.Text.Trim());
                        // Otherwise only rows whose current extension equals the old one, ignoring
                        // case, are changed, and the other rows keep their extension. A name
                        // without an extension has "" here, so it matches only when the
                        // old-extension input also yields "".
                        if (ext.ToLower() == oldExt.ToLower())
                        {
                            dataRow["NewFileName"] = shortFileName + newExt;
                        }
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                lvFiles.Invalidate();
            }
        }

        private void btnFixs_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            FrmFixs frm = new FrmFixs();
            DialogResult result = frm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            FixsInfo fixsInfo = frm.FixsInfo;
            try
            {
                Cursor = Cursors.WaitCursor;
                string pre = fixsInfo.Prefix;
                string suf = fixsInfo.Suffix;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string fileName = (string)dataRow["NewFileName"];
                    string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                    string extension = Path.GetExtension(fileName);
                    // A prefix goes before the base name, and a suffix goes between base name and
                    // extension. With suffix "_1", "photo.jpg" becomes "photo_1.jpg".
                    if (frm.rbtnPrefix.Checked)
                    {
                        dataRow["NewFileName"] = pre + shortFileName + extension;
                    }
                    else
                    {
                        dataRow["NewFileName"] = shortFileName + suf + extension;
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                lvFiles.Invalidate();
            }
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            FrmReplace frm = new FrmReplace();
            DialogResult result = frm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            ReplaceInfo replaceInfo = frm.ReplaceInfo;
            try
            {
                Cursor = Cursors.WaitCursor;
                string find = replaceInfo.Find;
                string replace = replaceInfo.Replace;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string fileName = (string)dataRow["NewFileName"];
                    string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                    string extension = Path.GetExtension(fileName);
                    string newFileName = "";
                    // The four branches combine case sensitivity with regex or literal matching.
                    // In literal mode the search text goes through Regex.Escape, so characters
                    // such as "." or "(" match only themselves, and each "$" of the replacement is
                    // doubled, so that "$1" is inserted as it is written.
                    if (replaceInfo.Case && replaceInfo.Regex)
                    {
                        newFileName = Regex.Replace(shortFileName, find, replace);
                    }
                    else if (!replaceInfo.Case && replaceInfo.Regex)
                    {
                        newFileName = Regex.Replace(shortFileName, find, replace, RegexOptions.IgnoreCase);
                    }
                    else if (replaceInfo.Case && !replaceInfo.Regex)
                    {
                        newFileName = Regex.Replace(shortFileName, Regex.Escape(find), replace.Replace("$", "$$"));
                    }
                    else
                    {
                        newFileName = Regex.Replace(shortFileName, Regex.Escape(find), replace.Replace("$", "$$"),
                            RegexOptions.IgnoreCase);
                    }
                    // Only the base name is searched, so a pattern can never change the extension,
                    // which is appended back unchanged.
                    dataRow["NewFileName"] = newFileName + extension;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                lvFiles.Invalidate();
            }
        }


        private void btnNum_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            FrmNum frm = new FrmNum();
            DialogResult result = frm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            NumInfo numInfo = frm.NumInfo;
            // The counter starts at Start and grows by Increment for each row in the current table
            // order, so sorting or shuffling first changes which file gets which number. Example:
            // Start 1 and Increment 2 on three rows give 1, 3 and 5.
            int index = numInfo.Start.Value;
            try
            {
                Cursor = Cursors.WaitCursor;
                // The styles differ only in where the formatted number goes relative to the old
                // base name or the typed text. The extension is kept in every style.
                if (numInfo.Style == NumStyle.NumAndOldName)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        string fileName = (string)dataRow["NewFileName"];
                        string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                        string extension = Path.GetExtension(fileName);
                        // FormatIndex receives the counter together with Bits and Addition from
                        // the dialog, and its result goes before the old base name.
                        dataRow["NewFileName"] = CommonUtils.FormatIndex(index, numInfo.Bits, numInfo.Addition) + shortFileName + extension;
                        index += numInfo.Increment.Value;
                    }
                }
                else if (numInfo.Style == NumStyle.OldNameAndNum)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        string fileName = (string)dataRow["NewFileName"];
                        string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                        string extension = Path.GetExtension(fileName);
                        dataRow["NewFileName"] = shortFileName + CommonUtils.FormatIndex(index, numInfo.Bits, numInfo.Addition) + extension;
                        index += numInfo.Increment.Value;
                    }
                }
                else if (numInfo.Style == NumStyle.NewNameAndNum)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        string fileName = (string)dataRow["NewFileName"];
                        string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                        string extension = Path.GetExtension(fileName);
                        // The old base name is discarded here. Only the typed text, the number and
                        // the extension remain, so the number is what keeps the names distinct.
                        dataRow["NewFileName"] = numInfo.NewNameAndNum + CommonUtils.FormatIndex(index, numInfo.Bits, numInfo.Addition) + extension;
                        index += numInfo.Increment.Value;
                    }
                }
                else if (numInfo.Style == NumStyle.NumAndNewName)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        string fileName = (string)dataRow["NewFileName"];
                        string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                        string extension = Path.GetExtension(fileName);
                        dataRow["NewFileName"] = CommonUtils.FormatIndex(index, numInfo.Bits, numInfo.Addition) + numInfo.NumAndNewName + extension;
                        index += numInfo.Increment.Value;
                    }
                }
                else if (numInfo.Style == NumStyle.Custom)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        string fileName = (string)dataRow["NewFileName"];
                        string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                        string extension = Path.GetExtension(fileName);
                        // In the custom template, <self> stands for the current base name and <#>
                        // for the formatted number. Example: the template "<#>-<self>" with base
                        // name "a" puts the number before "-a".
                        string newName = numInfo.Custom.Replace("<self>", shortFileName);
                        newName = newName.Replace("<#>", CommonUtils.FormatIndex(index, numInfo.Bits, numInfo.Addition));
                        dataRow["NewFileName"] = newName + extension;
                        index += numInfo.Increment.Value;
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                lvFiles.Invalidate();
            }
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            FrmInsert frm = new FrmInsert();
            DialogResult result = frm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            InsertInfo insertInfo = frm.InsertInfo;
            try
            {
                Cursor = Cursors.WaitCursor;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string fileName = (string)dataRow["NewFileName"];
                    string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                    string extension = Path.GetExtension(fileName);
                    int index = 0;
                    string str = "";
                    if (insertInfo.InsertFromFront)
                    {
                        index = insertInfo.IndexFront.Value;
                        str = insertInfo.ContentFront;
                    }
                    else
                    {
                        // From the back, IndexBack is the number of characters left after the
                        // insertion point. For "abcdef" with IndexBack 2 the index is 4, so the
                        // text goes before "ef".
                        index = shortFileName.Length - insertInfo.IndexBack.Value;
                        str = insertInfo.ContentBack;
                    }
                    // An index outside 0 to length leaves the name unchanged instead of throwing,
                    // so names that are too short are skipped silently.
                    if (index >= 0 && index <= shortFileName.Length)
                    {
                        shortFileName = shortFileName.Insert(index, str);
                    }
                    dataRow["NewFileName"] = shortFileName + extension;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                lvFiles.Invalidate();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            FrmDelete frm = new FrmDelete();
            DialogResult result = frm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            DeleteInfo deleteInfo = frm.DeleteInfo;
            try
            {
                Cursor = Cursors.WaitCursor;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string fileName = (string)dataRow["NewFileName"];
                    string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                    string extension = Path.GetExtension(fileName);
                    int index = 0;
                    int count = 0;
                    // Front deletion uses index and count directly. Back deletion reverses the
                    // base name, deletes from the front and reverses again: for "abcdef" with
                    // IndexBack 1 and CountBack 2, "fedcba" becomes "fcba" and then "abcf", so
                    // "de" is removed.
                    if (deleteInfo.IsFront)
                    {
                        index = deleteInfo.IndexFront.Value;
                        count = deleteInfo.CountFront.Value;
                    }
                    else
                    {
                        shortFileName = CommonUtils.ReverseString(shortFileName);
                        index = deleteInfo.IndexBack.Value;
                        count = deleteInfo.CountBack.Value;
                    }
                    // A start at or past the end deletes nothing. A count that runs past the end
                    // deletes only up to the end, so it does not throw.
                    if (index < shortFileName.Length)
                    {
                        if (index + count > shortFileName.Length)
                        {
                            shortFileName = shortFileName.Remove(index);
                        }
                        else
                        {
                            shortFileName = shortFileName.Remove(index, count);
                        }
                    }
                    dataRow["NewFileName"] = (deleteInfo.IsFront ? shortFileName : CommonUtils.ReverseString(shortFileName)) + extension;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                lvFiles.Invalidate();
            }
        }

        private void btnNamesCheck_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            // Works in two passes. The first clears old states and collects each row's target
            // path, its folder plus NewFileName in lower case. The second counts how often each
            // row's own target appears; its own entry counts once, so a count above one marks a
            // clash, and every row in a clashing group is flagged.
            List<string> targetPaths = new List<string>();
            foreach (DataRow dr in dataTable.Rows)
            {
                dr["State"] = "";
                // The folder comes from the lower-cased path column and the whole string is
                // lower-cased, so "A.txt" and "a.TXT" in one folder clash, while the same name in
                // different folders does not. Files on disk that are not in the list are not
                // considered.
                string name = Path.Combine(Path.GetDirectoryName((string)dr["path"]), (string)dr["NewFileName"]).ToLower();
                targetPaths.Add(name);
            }
            foreach (DataRow dr in dataTable.Rows)
            {
                int count = 0;
                string name = Path.Combine(Path.GetDirectoryName((string)dr["path"]), (string)dr["NewFileName"]).ToLower();
                foreach (string s in targetPaths)
                {
                    if (s == name)
                    {
                        ++count;
                    }
                }
                if (count > 1)
                {
                    dr["State"] = "名称重复";
                }
            }
            this.lvFiles.Invalidate();
            // Counts flagged rows, not distinct names, so two rows sharing one name give 2.
            int nums = dataTable.Select("State='名称重复'").Length;
            if (nums == 0)
            {
                MessageBox.Show("恭喜，没有重复文件名称。", "提示",
                  MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("文件名称重复数量为 " + nums + " 个。", "提示",
                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Copies FileName back into NewFileName for every row, undoing all pending edits.
                // State is left as it was.
                dataRow["NewFileName"] = dataRow["FileName"];
            }
            this.lvFiles.Invalidate();
        }


        private void btnCrazy_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            // A single row cannot be reordered, so the shuffle needs at least two.
            if (this.lvFiles.Items.Count == 1)
            {
                MessageBox.Show("文件数量至少两个时才能使用，请先继续添加文件。", "提示",
                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Random rd = new Random();
                DataTable newTable = dataTable.Clone();
                // Builds a random order by repeatedly picking one of the i remaining rows, copying
                // it into the new table and removing it from the old one. With 3 rows the picks
                // come from 3, 2 and 1 candidates, so every order is equally likely. The old table
                // ends up empty, and the field is replaced right after.
                for (int i = dataTable.Rows.Count; i > 0; i--)
                {
                    int idx = rd.Next(0, i);
                    var row = dataTable.Rows[idx];
                    newTable.ImportRow(row);
                    dataTable.Rows.Remove(row);
                }
                dataTable = newTable;
                // The row count is unchanged, so VirtualListSize stays valid and only a redraw is
                // needed. FrmSearch gets the new table object.
                FrmSearch.UpdateDataTable(dataTable);
                this.lvFiles.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnRandom_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            FrmRandom frm = new FrmRandom();
            DialogResult result = frm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                // pathList starts with the full paths of all rows in lower case, so a random name
                // may not equal any file already in the list. Each accepted new path is added, so
                // later rows cannot pick it either.
                List<string> pathList = new List<string>();
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string path = (string)dataRow["Path"];
                    pathList.Add(path.Trim().ToLower());
                }
                RandomInfo randomInfo = frm.RandomInfo;
                int min = randomInfo.Minimun;
                int max = randomInfo.Maximum;
                bool lower = randomInfo.LowerCase;
                bool upper = randomInfo.UpperCase;
                bool chinese = randomInfo.Chinese;
                bool number = randomInfo.Number;
                bool custom = randomInfo.Custom;
                string defined = randomInfo.Defined;
                //开始随机
                int index = 0;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // The path is lower-cased before it is split, so in the old-name styles both
                    // the old base name and the extension come out in lower case.
                    string path = ((string)dataRow["Path"]).ToLower();
                    string extension = Path.GetExtension(path);
                    string shortFileName = Path.GetFileNameWithoutExtension(path);
                    // RandomFileName.Random gets the dialog's length bounds and character options,
                    // and GetNewName then combines its result with the old or typed name.
                    string randomName = RandomFileName.Random(min, max, lower, upper, number, chinese, custom, defined);
                    string newFileName = GetNewName(randomInfo, shortFileName, randomName) + extension;
                    string newPath = Path.Combine(Path.GetDirectoryName(path), newFileName).ToLower();
                    int loop = 0;
                    // On a clash a new random name is drawn, up to 10000 more tries. Narrow
                    // settings, such as a tiny length range with few character types, run out of
                    // distinct names and end in the failure branch.
                    while (pathList.Contains(newPath))
                    {
                        randomName = RandomFileName.Random(min, max, lower, upper, number, chinese, custom,
                            defined);
                        newFileName = GetNewName(randomInfo, shortFileName, randomName) + extension;
                        newPath = Path.Combine(Path.GetDirectoryName(path), newFileName).ToLower();
                        loop++;
                        if (loop == 10000)
                        {
                            break;
                        }
                    }
                    // A row that gave up keeps its previous NewFileName and gets the state 随机失败.
                    // Successful rows have their State cleared.
                    if (loop != 10000)
                    {
                        index++;
                        pathList.Add(newPath);
                        dataRow["NewFileName"] = newFileName;
                        dataRow["State"] = "";
                    }
                    else
                    {
                        dataRow["State"] = "随机失败";
                    }
                }
                this.lvFiles.Invalidate();
                // index counts successful rows, so any shortfall means at least one row kept its
                // old name.
                if (index != lvFiles.Items.Count)
                {
                    MessageBox.Show("未能完全随机全部文件名称，请更新随机条件后再试。", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Joins the random part with the old or typed name according to NameStyle. In Pattern mode
        /// &lt;%&gt; becomes the old name and &lt;#&gt; the random part: pattern
        /// "img_&lt;#&gt;_&lt;%&gt;" with old name "a" and random part "x9" gives "img_x9_a". A
        /// style not listed yields an empty string.
        /// </summary>
        private static string GetNewName(RandomInfo info, string oldName, string randomName)
        {
            string newName = "";
            switch (info.NameStyle)
            {
                case RandomStyle.Random:
                    newName = randomName;
                    break;
                case RandomStyle.NewNameAndRandom:
                    newName = info.NewNameAndRandom + randomName;
                    break;
                case RandomStyle.RandomAndNewName:
                    newName = randomName + info.RandomAndNewName;
                    break;
                case RandomStyle.OldNameAndRandom:
                    newName = oldName + randomName;
                    break;
                case RandomStyle.RandomAndOldName:
                    newName = randomName + oldName;
                    break;
                case RandomStyle.Pattern:
                    newName = info.Pattern.Replace("<%>", oldName).Replace("<#>", randomName);
                    break;
            }
            return newName;
        }

        /// <summary>
        /// Each of these wrappers passes one FileNameStyle to exportFilenames.
        /// </summary>
        private void btnNameWithExtension_Click(object sender, EventArgs e)
        {
            exportFilenames(FileNameStyle.NameWithExtension);
        }

        private void btnNameWithoutExtension_Click(object sender, EventArgs e)
        {
            exportFilenames(FileNameStyle.NameWithoutExtension);
        }

        private void btnPathAndNameWithExtension_Click(object sender, EventArgs e)
        {
            exportFilenames(FileNameStyle.PathAndNameWithExtension);
        }

        private void btnPathAndNameWithoutExtension_Click(object sender, EventArgs e)
        {
            exportFilenames(FileNameStyle.PathAndNameWithoutExtension);
        }

        /// <summary>
        /// Writes one line per row in table order, built from the original FileName and the Path
        /// column, not from NewFileName, so pending renames do not show in the file.
        /// </summary>
        private void exportFilenames(FileNameStyle nameStyle)
        {
            if (isListViewEmpty())
            {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "文本文档(*.txt)|*.txt";
            DialogResult result = saveFileDialog.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string path = (string)dataRow["Path"];
                    string fileName = (string)dataRow["FileName"];
                    string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                    string resultStr = "";
                    switch (nameStyle)
                    {
                        case FileNameStyle.NameWithExtension:
                            resultStr = fileName;
                            break;
                        case FileNameStyle.NameWithoutExtension:
                            resultStr = shortFileName;
                            break;
                        case FileNameStyle.PathAndNameWithExtension:
                            // The folder of the stored path plus the original name gives the full
                            // original path. The without-extension variant drops only the
                            // extension.
                            resultStr = Path.Combine(Path.GetDirectoryName(path), fileName);
                            break;
                        case FileNameStyle.PathAndNameWithoutExtension:
                            resultStr = Path.Combine(Path.GetDirectoryName(path), shortFileName);
                            break;
                    }
                    sb.AppendLine(resultStr);
                }
                // Trim removes the line break after the last entry, so the file does not end in an
                // empty line. UTF-8 keeps non-ASCII names intact.
                File.WriteAllText(saveFileDialog.FileName, sb.ToString().Trim(), Encoding.GetEncoding("utf-8"));
                MessageBox.Show("导出成功", "提示",
                  MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            // FrmImport receives the row count. The loop below assigns names by position, row i
            // getting entry i, so it relies on FileNames having at least one entry per row.
            FrmImport importFrm = new FrmImport(lvFiles.Items.Count);
            DialogResult result = importFrm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            string[] fileNames = importFrm.FileNames;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                dataTable.Rows[i]["NewFileName"] = fileNames[i];
            }
            this.lvFiles.Invalidate();
        }

        private void FrmSpirit_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Rows.Clear empties the table in place, so any form holding this same table object
            // sees it empty too.
            dataTable.Rows.Clear();
            this.lvFiles.VirtualListSize = 0;
            this.lvFiles.Invalidate();
            this.labelMsg.Text = "0 个对象";
        }

        private void mFile_Exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void mHelp_HomePage_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.rename-tool.example");
            }
            catch { }
        }

        private void cMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Items that act on one row need a selection, and items that act on the whole list
            // need at least one row. The enabled state is worked out again each time the menu
            // opens.
            cMenuEdit.Enabled = this.lvFiles.SelectedIndices.Count != 0;
            cMenuOpenFolder.Enabled = this.lvFiles.SelectedIndices.Count != 0;
            cMenuDelete.Enabled = this.lvFiles.SelectedIndices.Count != 0;
            cMenuFilter.Enabled= this.lvFiles.Items.Count != 0;
            cMenuClear.Enabled = this.lvFiles.Items.Count != 0;
            cMenuRestore.Enabled = this.lvFiles.Items.Count != 0;
            cMenuNamesCheck.Enabled = this.lvFiles.Items.Count != 0;
            cMenuStartBachRename.Enabled = this.lvFiles.Items.Count != 0;
            cMenuImport.Enabled = this.lvFiles.Items.Count != 0;
            cMenuExportNames.Enabled = this.lvFiles.Items.Count != 0;
        }

        private void cMenuOpenFolder_Click(object sender, EventArgs e)
        {
            if (this.lvFiles.SelectedIndices.Count == 0)
            {
                return;
            }
            // Uses the first selected row. explorer.exe with /select opens the containing folder
            // and highlights the file, and the quotes around the path keep spaces in it intact.
            DataRow dataRow = (DataRow)this.lvFiles.Items[this.lvFiles.SelectedIndices[0]].Tag;
            Process.Start("explorer.exe", "/select,\"" + (string)dataRow["Path"] + "\"");
        }


        /// <summary>
        /// Shared body of the quick-delete items. QuickDelete.Delete works on the whole table with
        /// the given DeleteType, and the list is redrawn afterwards.
        /// </summary>
        private void menuQuickDelete(DeleteType deleteType)
        {
            try
            {
                if (isListViewEmpty())
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                QuickDelete.Delete(dataTable,deleteType);
                this.lvFiles.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void mEdit_QuickDel_Space_Click(object sender, EventArgs e)
        {
            // Each quick-delete item passes its own DeleteType to menuQuickDelete.
            menuQuickDelete(DeleteType.Space);
        }

        private void mEdit_QuickDel_Number_Click(object sender, EventArgs e)
        {
            menuQuickDelete(DeleteType.Number);
        }

        private void mEdit_QuickDel_Chinese_Click(object sender, EventArgs e)
        {
            menuQuickDelete(DeleteType.Chinese);
        }

        private void mEdit_QuickDel_Letters_LowerCase_Click(object sender, EventArgs e)
        {
            menuQuickDelete(DeleteType.LowerCaseLetters);
        }

        private void mEdit_QuickDel_Letters_UpperCase_Click(object sender, EventArgs e)
        {
            menuQuickDelete(DeleteType.UpperCaseLetters);
        }

        private void mEdit_QuickDel_Letters_All_Click(object sender, EventArgs e)
        {
            menuQuickDelete(DeleteType.AllLetters);
        }

        private void mEdit_BatchCustom_Click(object sender, EventArgs e)
        {
            // The form receives the live table, and the list is redrawn only on OK.
            FrmBatchCustom frm = new FrmBatchCustom(dataTable);
            DialogResult result = frm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            this.lvFiles.Invalidate();
        }

        private void mEdit_DropDownOpening(object sender, EventArgs e)
        {
            // Edit menu entries that need rows are disabled while the list is empty; this is
            // checked each time the menu drops down.
            mEdit_QuickDel.Enabled = this.lvFiles.Items.Count != 0;
            mEdit_BatchCustom.Enabled = this.lvFiles.Items.Count != 0;
            mEdit_Exchange.Enabled = this.lvFiles.Items.Count != 0;
            mEdit_BatchFileDate.Enabled = this.lvFiles.Items.Count != 0;

        }

        #endregion

        private void mTool_BatchFolders_Click(object sender, EventArgs e)
        {
            // These tool forms do not receive the table and leave the list untouched.
            FrmBatchFolders frm = new FrmBatchFolders();
            frm.ShowDialog();
        }

        private void mTool_BatchFiles_Click(object sender, EventArgs e)
        {
            FrmBatchFiles frm = new FrmBatchFiles();
            frm.ShowDialog();
        }

        private void mEdit_Exchange_Click(object sender, EventArgs e)
        {
            FrmExchange frm = new FrmExchange(dataTable);
            DialogResult result = frm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            this.lvFiles.Invalidate();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            FrmFilter frm=new FrmFilter(dataTable);
            DialogResult result = frm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            // Keeps only rows whose original FileName extension is among frm.Extentions; the rest
            // leave the list but stay on disk. The kept rows move into a new table, which replaces
            // the field and is handed to FrmSearch.
            DataTable newTable = dataTable.Clone();
            foreach (DataRow dataRow in dataTable.Rows)
            {
                string ext = Path.GetExtension(dataRow["FileName"].ToString());
                if (frm.Extentions.Contains(ext))
                {
                    newTable.ImportRow(dataRow);
                }
            }
            dataTable = newTable;
            FrmSearch.UpdateDataTable(dataTable);
            this.lvFiles.VirtualListSize = dataTable.Rows.Count;
            this.lvFiles.Invalidate();
            this.labelMsg.Text = dataTable.Rows.Count + " 个对象";
        }

        private void btnStartBatchRename_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            // FrmBatch receives the live table. On OK the view is redrawn so that the State column
            // shows the results.
            FrmBatch frm = new FrmBatch(this.dataTable);
            DialogResult result= frm.ShowDialog();
            if (result==DialogResult.OK)
            {
                this.lvFiles.Invalidate();
            }
        }

        private void mEdit_BatchFileDate_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            // The form receives the live table itself.
            FrmFileDate frm =new FrmFileDate(dataTable);
            frm.ShowDialog();
        }

        private void mTool_ToSimple_Click(object sender, EventArgs e)
        {
            try
            {
                if (isListViewEmpty())
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string fileName = (string)dataRow["NewFileName"];
                    string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                    string extension = Path.GetExtension(fileName);
                    // StrConv converts only the base name, with locale 0, and the extension is
                    // left as it was. An exception on any row stops the loop and is reported, and
                    // rows before it are already converted.
                    shortFileName = Strings.StrConv(shortFileName, VbStrConv.SimplifiedChinese, 0);
                    dataRow["NewFileName"] = shortFileName + extension;
                }
                lvFiles.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void mTool_ToTraditional_Click(object sender, EventArgs e)
        {
            try
            {
                if (isListViewEmpty())
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string fileName = (string)dataRow["NewFileName"];
                    string shortFileName = Path.GetFileNameWithoutExtension(fileName);
                    string extension = Path.GetExtension(fileName);
                    shortFileName = Strings.StrConv(shortFileName, VbStrConv.TraditionalChinese, 0);
                    dataRow["NewFileName"] = shortFileName + extension;
                }
                lvFiles.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void mTool_Translate_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
           // FrmTrans edits the live table, and on OK the view is redrawn.
           var frm=new FrmTrans(dataTable);
            DialogResult res= frm.ShowDialog();
            if (res==DialogResult.OK)
            {
                this.lvFiles.Invalidate();
            }
        }

        private void mTool_ImgGroup_Click(object sender, EventArgs e)
        {
            // Opened modally without the table, so this tool works apart from the list.
            FrmImgGroup frm = new FrmImgGroup();
            frm.ShowDialog();
        }

        private void mTool_FileGroup_Click(object sender, EventArgs e)
        {
            FrmFileGroup_Copy frm=new FrmFileGroup_Copy();
            frm.ShowDialog();
        }

        private void mTool_FoldersUpper_Click(object sender, EventArgs e)
        {
            FrmFoldersUpper frm = new FrmFoldersUpper();
            frm.ShowDialog();
        }

        private void mTool_FileGroup_Move_Click(object sender, EventArgs e)
        {
            FrmFileGroup_Move frm=new FrmFileGroup_Move();
            frm.ShowDialog();
        }

        private void mTool_FoldersAddFile_Click(object sender, EventArgs e)
        {
            FrmFoldersAddFile frm = new FrmFoldersAddFile();
            frm.ShowDialog();
        }

        private void mTool_AutoName_Click(object sender, EventArgs e)
        {
            FrmAutoName frm=new FrmAutoName();
            frm.ShowDialog();
        }

        private void mEdit_GetMd5_Click(object sender, EventArgs e)
        {
            try
            {
                if (isListViewEmpty())
                {
                    return;
                }
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "文本文件(*.txt)|*.txt";
                DialogResult result = saveFileDialog.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                // The output file is chosen before FrmMD5Batch opens. That form gets the path and
                // the table, and a non-empty RtnVal is shown as a warning.
                FrmMD5Batch frm = new FrmMD5Batch(saveFileDialog.FileName, dataTable);
                result = frm.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return;
                }
                if (frm.RtnVal != "")
                {
                    MessageBox.Show(frm.RtnVal, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void mTool_MD5File_Click(object sender, EventArgs e)
        {
            FrmMD5 frm=new FrmMD5();
            frm.ShowDialog();
        }

        private void mTool_FileNameToFolderName_Click(object sender, EventArgs e)
        {
            // The list is emptied once the dialog closes, whatever its result, so files must be
            // added again afterwards.
            FrmFileNameToFolderName frm = new FrmFileNameToFolderName(dataTable);
            frm.ShowDialog();
            this.dataTable.Rows.Clear();
            this.lvFiles.VirtualListSize = dataTable.Rows.Count;
            this.lvFiles.Invalidate();
            this.labelMsg.Text = dataTable.Rows.Count + " 个对象";
        }

        private void mTool_FolderNameToFileName_Click(object sender, EventArgs e)
        {
            // As with mTool_FileNameToFolderName_Click, the list is emptied once the dialog
            // closes.
            FrmFolderNameToFileName frm = new FrmFolderNameToFileName(dataTable);
            frm.ShowDialog();
            this.dataTable.Rows.Clear();
            this.lvFiles.VirtualListSize = dataTable.Rows.Count;
            this.lvFiles.Invalidate();
            this.labelMsg.Text = dataTable.Rows.Count + " 个对象";
        }

        private void mEdit_FirstUpper_Click(object sender, EventArgs e)
        {
            try
            {
                if (isListViewEmpty())
                {
                    return;
                }
                Cursor=Cursors.WaitCursor;
                FirstLetterCase.Upper(dataTable);
                this.lvFiles.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void mEdit_FirstLower_Click(object sender, EventArgs e)
        {
            try
            {
                if (isListViewEmpty())
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                FirstLetterCase.Lower(dataTable);
                this.lvFiles.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void mFile_ImportList_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd=new OpenFileDialog();
            // A .jl list is UTF-8 text with one path per line, the same format
            // mFile_ExportList_Click writes and the list-file constructor reads.
            ofd.Filter = "精灵文件(*.jl)|*.jl";
            DialogResult result= ofd.ShowDialog();
            if (result!=DialogResult.OK)
            {
                return;
            }
            try
            {
                // Blank lines are skipped and the others are trimmed, and the paths then pass
                // through the same duplicate and hidden-file checks as any other source.
                string[] arr = File.ReadAllLines(ofd.FileName, Encoding.UTF8);
                List<string> list = new List<string>();
                foreach (string item in arr)
                {
                    if (item.Trim()=="")
                    {
                        continue;
                    }
                    list.Add(item.Trim());
                }
                addToListView(list.ToArray());
                this.lvFiles.Invalidate();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void mFile_ExportList_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            SaveFileDialog sfd=new SaveFileDialog();
            sfd.Filter = "精灵文件(*.jl)|*.jl";
            DialogResult result = sfd.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Writes the Path column as originally given, not lower-cased, one per line,
                    // so importing the file again restores the same list.
                    string data = (string)dataRow["Path"];
                    sb.AppendLine(data);
                }
                File.WriteAllText(sfd.FileName, sb.ToString().Trim(), Encoding.GetEncoding("utf-8"));
                MessageBox.Show("导出成功", "提示",
                  MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void mTool_Foldler_Click(object sender, EventArgs e)
        {
            // The helper program must be in the executable's folder. If it is missing, this is
            // reported and nothing is launched.
            const string exeName = "文件夹精灵3.exe";
            string exeFullPath = System.IO.Path.Combine(Application.StartupPath, exeName);
            if (!File.Exists(exeFullPath))
            {
                MessageBox.Show(string.Format("没有找到程序：\"{0}\"！", exeName), "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            try
            {
                using (Process myProcess = new Process())
                {
                    // Disposing the Process object after Start releases only the handle; the
                    // started program keeps running.
                    myProcess.StartInfo.CreateNoWindow = true;
                    myProcess.StartInfo.FileName = exeFullPath;
                    myProcess.StartInfo.Arguments = "";
                    myProcess.Start();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void mTool_Backup_Click(object sender, EventArgs e)
        {
            const string exeName = "文件名还原精灵3.exe";
            string exeFullPath = System.IO.Path.Combine(Application.StartupPath, exeName);
            if (!File.Exists(exeFullPath))
            {
                MessageBox.Show(string.Format("没有找到程序：\"{0}\"！", exeName), "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string data = (string)dataRow["Path"];
                    sb.AppendLine(data);
                }
                // The list reaches the helper through temp.jl in the executable's folder, which is
                // overwritten on every call, and only that file name is passed as the argument.
                File.WriteAllText(Path.Combine(Application.StartupPath, "temp.jl"), sb.ToString().Trim(), Encoding.GetEncoding("utf-8"));
                using (Process myProcess = new Process())
                {
                    myProcess.StartInfo.CreateNoWindow = true;
                    myProcess.StartInfo.FileName = exeFullPath;
                    myProcess.StartInfo.Arguments = "temp.jl";
                    myProcess.Start();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void mEdit_Del_Click(object sender, EventArgs e)
        {
            if (isListViewEmpty())
            {
                return;
            }
            FrmDel frm = new FrmDel();
            DialogResult result = frm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            // Finds the first occurrence of Str in the base name and deletes characters on one
            // side of it. Rows without Str are left unchanged.
            DelInfo delInfo = frm.DelInfo;
            try
            {
                Cursor = Cursors.WaitCursor;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string fileName = (string)dataRow["NewFileName"];
                    string baseName = Path.GetFileNameWithoutExtension(fileName);
                    string extension = Path.GetExtension(fileName);
                    int index = baseName.IndexOf(delInfo.Str);
                    if (index >= 0)
                    {
                        if (delInfo.IsFront)
                        {
                            // A missing or zero FrontCount deletes everything before Str:
                            // "abc-def" with Str "-" becomes "-def". A count n deletes at most n
                            // characters just before Str: with 2, "abc-def" becomes "a-def". A
                            // count larger than the prefix stops at the start.
                            int frontCount = delInfo.FrontCount.HasValue ? delInfo.FrontCount.Value : 0;
                            if (frontCount == 0)
                            {
                                baseName = baseName.Remove(0, index);
                            }
                            else
                            {
                                int startIndex = index - frontCount;
                                if (startIndex < 0)
                                {
                                    startIndex = 0;
                                }
                                int charCount = index - startIndex;
                                baseName = baseName.Remove(startIndex, charCount);
                            }
                        }
                        else
                        {
                            // A missing or zero BackCount deletes everything after Str: "abc-def"
                            // becomes "abc-". A count n deletes up to n characters after Str: with
                            // 2 the result is "abc-f". A count past the end deletes to the end.
                            int backCount = delInfo.BackCount.HasValue ? delInfo.BackCount.Value : 0;
                            if (backCount == 0)
                            {

                                baseName = baseName.Remove(index + delInfo.Str.Length);
                            }
                            else
                            {
                                int startIndex = index + delInfo.Str.Length;
                                int charCount = backCount;
                                if (baseName.Length - startIndex - charCount < 0)
                                {
                                    baseName = baseName.Remove(startIndex);
                                }
                                else
                                {
                                    baseName = baseName.Remove(startIndex, charCount);
                                }
                            }
                        }
                        // After the side deletion Str is still in the name, so IndexOf finds it
                        // again and its first occurrence is removed as well. "abc-def" with front
                        // deletion and DelSelf ends as "def".
                        if (delInfo.DelSelf)
                        {
                            baseName = baseName.Remove(baseName.IndexOf(delInfo.Str), delInfo.Str.Length);
                        }
                        dataRow["NewFileName"] = baseName + extension;
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                lvFiles.Invalidate();
            }
        }


        private void btnSearch_Click(object sender, EventArgs e)
        {
            // FrmSearch opens modeless with the current table. When it raises ListChanged,
            // Frm_ListChanged resizes the virtual list.
            var frm = FrmSearch.CreateInstance(dataTable);
            frm.ListChanged += Frm_ListChanged;
            frm.Show();
            frm.BringToFront();

        }

        /// <summary>
        /// Reads the dataTable field again, so it uses whichever table is current when the search
        /// form reports a change.
        /// </summary>
        private void Frm_ListChanged()
        {
            this.lvFiles.VirtualListSize = dataTable.Rows.Count;
            this.lvFiles.Invalidate();
            this.labelMsg.Text = dataTable.Rows.Count + " 个对象";

        }

        /// <summary>
        /// A failure to start the browser is ignored, as in mHelp_HomePage_Click.
        /// </summary>
        private void btnDonate_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.rename-tool.example/p/157.html");
            }
            catch { }
        }
    }
}
