/*
 * Works on a DataTable shared with its caller, reading NewFileName, FileName and Path and writing
 * path, Path, FileName and State. The constructor counts the changed rows for the label; Start
 * selects them again, disables itself, and per row validates the new name, builds the target in
 * the file's own folder, refuses a different existing target, moves the file and updates the row.
 * The progress bar steps once per row, a message box gives the success and failure counts, and the
 * dialog then closes with OK.
 */
using PriroTor.Utils;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Renames every listed file whose preview differs from its name. A renamed row takes the new
    /// path and name, so a later run starts from them; a failed row shows the error in State.
    /// </summary>
    public class FrmBatch : Form
    {
        private IContainer components;
        private readonly DataTable _dataTable;
        private Label labelMsg;
        private ProgressBar progressBar1;
        private Button btnStart;

        public FrmBatch(DataTable dataTable)
        {
            InitializeComponent();
            _dataTable = dataTable;
            labelMsg.Text = "共有 " + getChangedRows().Length + " 个文件需要修改名称。";
        }

        private DataRow[] getChangedRows()
        {
            // String != is ordinal and case-sensitive, so "a.txt" to "A.txt" counts as changed;
            // each row needs string values in both columns, as a DBNull fails the cast.
            return Array.FindAll(_dataTable.Select(), row => (string)row["NewFileName"] != (string)row["FileName"]);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            DataRow[] rows = getChangedRows();
            int success = 0;
            progressBar1.Maximum = rows.Length;
            btnStart.Enabled = false;
            foreach (DataRow row in rows)
            {
                string oldPath = (string)row["Path"];
                string newFileName = (string)row["NewFileName"];
                try
                {
                    if (!CommonUtils.IsValidFileName(newFileName))
                    {
                        throw new IOException("无效的文件名称");
                    }
                    // For example C:\a\x.txt with new name y.txt gives C:\a\y.txt.
                    string newPath = Path.Combine(Path.GetDirectoryName(oldPath), newFileName);
                    // A change of case alone names the same file where names ignore case, so only
                    // another name is checked for a file that is already there.
                    if (!string.Equals(oldPath, newPath, StringComparison.OrdinalIgnoreCase)
                        && (File.Exists(newPath) || Directory.Exists(newPath)))
                    {
                        throw new IOException("文件已存在");
                    }
                    File.Move(oldPath, newPath);
                    // Written before Path so that, where "path" resolves to the Path column, the
                    // exact-case value from the next line is what remains.
                    row["path"] = newPath.ToLower();
                    row["Path"] = newPath;
                    row["FileName"] = newFileName;
                    row["State"] = "成功";
                    success++;
                }
                catch (Exception ex)
                {
                    // Any exception, including the two thrown above, ends only this row; the loop
                    // moves on to the next.
                    row["State"] = ex.Message;
                }
                progressBar1.Value++;
            }
            MessageBox.Show("修改完成：成功 " + success + " 个，失败 " + (rows.Length - success) + " 个。", "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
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
            this.labelMsg = new Label();
            this.progressBar1 = new ProgressBar();
            this.btnStart = new Button();
            this.SuspendLayout();
            this.labelMsg.AutoSize = true;
            this.labelMsg.Location = new Point(20, 24);
            this.labelMsg.Name = "labelMsg";
            this.progressBar1.Location = new Point(20, 60);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(380, 23);
            this.btnStart.Location = new Point(410, 58);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(75, 28);
            this.btnStart.Text = "开始";
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.ClientSize = new Size(505, 110);
            this.Controls.AddRange(new Control[] { this.labelMsg, this.progressBar1, this.btnStart });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBatch";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "执行修改";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
