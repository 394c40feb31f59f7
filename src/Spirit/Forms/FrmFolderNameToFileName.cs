/*
 * Walks the table rows in order. Each file gets its parent folder's name plus a per-folder counter
 * suffix and is moved within the same folder. Results are tallied as renamed, unchanged or failed
 * and shown in one message box, after which the dialog closes with OK. The table rows keep their
 * old paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Renames each listed file to the name of the folder holding it, extension kept; the second
    /// and later listed files of one folder get "(2)", "(3)", … before the extension.
    /// </summary>
    public class FrmFolderNameToFileName : Form
    {
        private IContainer components;
        private readonly DataTable _dataTable;
        private Label label1;
        private Button btnStart;

        public FrmFolderNameToFileName(DataTable dataTable)
        {
            InitializeComponent();
            _dataTable = dataTable;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            Dictionary<string, int> counts = new Dictionary<string, int>();
            int renamed = 0;
            int unchanged = 0;
            List<string> failed = new List<string>();
            foreach (DataRow row in _dataTable.Rows)
            {
                string path = (string)row["Path"];
                string folder = Path.GetDirectoryName(path);
                int count;
                // TryGetValue leaves count at 0 for a new folder, so the pre-increment makes the
                // first file 1 and later ones 2, 3 and so on. The counter rises even when that
                // file's move later fails.
                counts.TryGetValue(folder, out count);
                counts[folder] = ++count;
                // Example: C:\a\Photos\x.jpg as the first row gives Photos.jpg, and a second row
                // y.png in the same folder gives Photos(2).png. The extension comes from each
                // file, so the numbering counts files, not names.
                string newFileName = Path.GetFileName(folder) + (count > 1 ? "(" + count + ")" : "") + Path.GetExtension(path);
                string target = Path.Combine(folder, newFileName);
                try
                {
                    // A file that already has its target name counts as unchanged and still uses
                    // up its number.
                    if (target == path)
                    {
                        unchanged++;
                    }
                    else if (File.Exists(target) || Directory.Exists(target))
                    {
                        failed.Add(path + "：名称已被占用 " + newFileName);
                    }
                    else
                    {
                        File.Move(path, target);
                        renamed++;
                    }
                }
                catch (Exception ex)
                {
                    failed.Add(path + "：" + ex.Message);
                }
            }
            MessageBox.Show("完成：重命名 " + renamed + " 个文件，未改变 " + unchanged + " 个，失败 " + failed.Count + " 个。"
                + (failed.Count == 0 ? "" : "\r\n" + string.Join("\r\n", failed)), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            this.label1 = new Label();
            this.btnStart = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(20, 20);
            this.label1.Size = new Size(380, 40);
            this.label1.Text = "把列表中每个文件改名为所在文件夹的名称（保留扩展名），同一文件夹的其余文件依次加上 (2)、(3)…";
            this.btnStart.Location = new Point(325, 70);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(75, 28);
            this.btnStart.Text = "开始";
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.ClientSize = new Size(420, 112);
            this.Controls.AddRange(new Control[] { this.label1, this.btnStart });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFolderNameToFileName";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文件夹名 > 文件名";
            this.ResumeLayout(false);
        }
    }
}
