/*
 * Works in two passes when Start is clicked. The first pass maps each distinct parent folder of
 * the table's Path values to a target name from the FileName column. The second pass renames those
 * folders, longest path first. Each folder is counted as renamed, unchanged or failed, and one
 * message box reports the counts and failure lines before the dialog closes with OK. The table
 * itself is never written, so its paths still point into the old folder names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Renames the folder holding each listed file to that file's name without extension; a
    /// folder holding several listed files takes the name of the first in list order.
    /// </summary>
    public class FrmFileNameToFolderName : Form
    {
        private IContainer components;
        private readonly DataTable _dataTable;
        private Label label1;
        private Button btnStart;

        public FrmFileNameToFolderName(DataTable dataTable)
        {
            InitializeComponent();
            _dataTable = dataTable;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> names = new Dictionary<string, string>();
            foreach (DataRow row in _dataTable.Rows)
            {
                string folder = Path.GetDirectoryName((string)row["Path"]);
                // The first row wins. For rows a.txt then b.txt in C:\x\y, the folder maps to "a"
                // and b.txt is ignored.
                if (!names.ContainsKey(folder))
                {
                    names.Add(folder, Path.GetFileNameWithoutExtension((string)row["FileName"]));
                }
            }
            int renamed = 0;
            int unchanged = 0;
            List<string> failed = new List<string>();
            // Deeper folders go first, so renaming a parent does not move a folder still to do.
            foreach (var pair in names.OrderByDescending(p => p.Key.Length))
            {
                try
                {
                    // The target keeps the same parent, so only the last segment changes: key
                    // C:\x\y with value a gives C:\x\a. For a root folder, GetDirectoryName
                    // returns null and Path.Combine throws, which the catch records as a failure.
                    string target = Path.Combine(Path.GetDirectoryName(pair.Key), pair.Value);
                    if (target == pair.Key)
                    {
                        unchanged++;
                    }
                    else if (Directory.Exists(target) || File.Exists(target))
                    {
                        failed.Add(pair.Key + "：名称已被占用 " + pair.Value);
                    }
                    else
                    {
                        Directory.Move(pair.Key, target);
                        renamed++;
                    }
                }
                catch (Exception ex)
                {
                    failed.Add(pair.Key + "：" + ex.Message);
                }
            }
            MessageBox.Show("完成：重命名 " + renamed + " 个文件夹，未改变 " + unchanged + " 个，失败 " + failed.Count + " 个。"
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
            this.label1.Text = "把列表中每个文件所在的文件夹改名为该文件的名称（不含扩展名）。";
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
            this.Name = "FrmFileNameToFolderName";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文件名 > 文件夹名";
            this.ResumeLayout(false);
        }
    }
}
