/*
 * Keeps one search window per program through CreateInstance; its constructor restores the last
 * folder, keyword and subfolder choice from ConfigLord. A search saves those choices first, lists
 * the folder's files, and appends each match as a new row of the shared table FrmMain passes in.
 * It then raises ListChanged so the owner can refresh. UpdateDataTable keeps an open window
 * writing into whatever table FrmMain currently shows.
 */
using PriroTor.Model;
using PriroTor.Utils;
using Spirit.PriroTor.Setting;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// The one modeless search window: it adds the files of a folder whose names contain the
    /// keyword to FrmMain's table and raises ListChanged.
    /// </summary>
    public class FrmSearch : Form
    {
        private static FrmSearch _instance;
        private IContainer components;
        private DataTable _dataTable;
        private Label label1;
        private Label label2;
        private TextBox txtFolder;
        private Button btnBrowse;
        private TextBox txtKeyword;
        private CheckBox chbSubFolders;
        private Button btnSearch;
        private Label labelStatus;

        /// <summary>
        /// Raised after a search added rows to the table.
        /// </summary>
        public event Action ListChanged;

        /// <summary>
        /// Returns the open window, or a new one when none is open, pointed at this table.
        /// </summary>
        public static FrmSearch CreateInstance(DataTable dataTable)
        {
            // A closed window is disposed, so it is replaced rather than shown again.
            if (_instance == null || _instance.IsDisposed)
            {
                _instance = new FrmSearch();
            }
            // The table is set on every call, also for a window that was already open.
            _instance._dataTable = dataTable;
            return _instance;
        }

        /// <summary>
        /// Points the open window, if any, at the table FrmMain now shows; no window is created.
        /// </summary>
        public static void UpdateDataTable(DataTable dataTable)
        {
            if (_instance != null)
            {
                _instance._dataTable = dataTable;
            }
        }

        private FrmSearch()
        {
            InitializeComponent();
            SearchInfo info = ConfigLord.GetSearchInfo();
            txtFolder.Text = info.Folder;
            txtKeyword.Text = info.Keyword;
            chbSubFolders.Checked = info.SubFolders;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The dialog starts at the folder already typed.
            dialog.SelectedPath = txtFolder.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Rows are filled as FrmMain.addToListView fills them; hidden files and paths already in
        /// the table are skipped, and the keyword is matched without regard to case.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string folder = txtFolder.Text.Trim();
            if (!Directory.Exists(folder))
            {
                CommonUtils.ShowWarning(txtFolder, "文件夹不存在。");
                return;
            }
            SearchInfo info = new SearchInfo();
            info.Folder = folder;
            info.Keyword = txtKeyword.Text;
            info.SubFolders = chbSubFolders.Checked;
            // Settings are saved before the scan, so they persist even if the scan then fails.
            ConfigLord.SaveConfigInfo(info, ConfigType.SearchInfo);
            int count = 0;
            try
            {
                Cursor = Cursors.WaitCursor;
                // GetFiles builds the whole array before the loop, so an error while listing, such
                // as a denied subfolder, stops the search before any row is added.
                foreach (string path in Directory.GetFiles(folder, "*", info.SubFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
                {
                    string fileName = Path.GetFileName(path);
                    // Find looks up the table's primary key with the lowered path, the same form
                    // stored in "path" below, so C:\A.txt and c:\a.txt count as one file.
                    if (fileName.IndexOf(info.Keyword.Trim(), StringComparison.OrdinalIgnoreCase) < 0
                        || _dataTable.Rows.Find(path.ToLower()) != null
                        || (new FileInfo(path).Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                    {
                        continue;
                    }
                    DataRow row = _dataTable.NewRow();
                    // "path" holds the lowered key and "Path" the original case; they are separate
                    // columns.
                    row["path"] = path.ToLower();
                    row["Path"] = path;
                    row["FileName"] = fileName;
                    row["NewFileName"] = fileName;
                    row["State"] = "";
                    _dataTable.Rows.Add(row);
                    count++;
                }
            }
            catch (Exception ex)
            {
                // An error inside the loop keeps the rows added so far.
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Raised after every search that passed the folder check, even when nothing was added.
            if (ListChanged != null)
            {
                ListChanged();
            }
            // count includes only rows actually added, not matches skipped as hidden or already
            // listed.
            labelStatus.Text = "添加了 " + count + " 个文件";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtFolder = new TextBox();
            this.btnBrowse = new Button();
            this.txtKeyword = new TextBox();
            this.chbSubFolders = new CheckBox();
            this.btnSearch = new Button();
            this.labelStatus = new Label();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 24);
            this.label1.Text = "文件夹";
            this.txtFolder.Location = new Point(90, 20);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new Size(330, 23);
            this.btnBrowse.Location = new Point(425, 18);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(75, 28);
            this.btnBrowse.Text = "选择...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 60);
            this.label2.Text = "关键字";
            this.txtKeyword.Location = new Point(90, 56);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new Size(330, 23);
            this.chbSubFolders.AutoSize = true;
            this.chbSubFolders.Location = new Point(90, 92);
            this.chbSubFolders.Name = "chbSubFolders";
            this.chbSubFolders.Text = "包含子文件夹";
            this.btnSearch.Location = new Point(425, 88);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 28);
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new Point(20, 130);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Text = "就绪";
            this.AcceptButton = this.btnSearch;
            this.ClientSize = new Size(520, 160);
            this.Controls.AddRange(new Control[] { this.label1, this.txtFolder, this.btnBrowse, this.label2, this.txtKeyword, this.chbSubFolders, this.btnSearch, this.labelStatus });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSearch";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "文件搜索";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
