/*
 * Takes the target folder from a text box, filled by hand or by the browse dialog, and the names
 * from a multiline box. Start checks the folder, then per line validates the name, joins it to the
 * folder and calls the virtual Create only when no file or folder of that name exists there.
 * Invalid names and exceptions are collected with their reason, and one message box reports the
 * made and existing counts and any failures, with a warning icon if there were some.
 */
using PriroTor.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Creates one folder per line of names in the target folder; FrmBatchFiles creates files.
    /// Blank lines are skipped, names that already exist are left as they are.
    /// </summary>
    public class FrmBatchFolders : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private TextBox txtFolder;
        private Button btnBrowse;
        private TextBox txtNames;
        private Button btnStart;

        public FrmBatchFolders()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the named item; called only for a path where nothing exists yet.
        /// </summary>
        protected virtual void Create(string path)
        {
            Directory.CreateDirectory(path);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Cancelling the dialog leaves the folder text unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = dialog.SelectedPath;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Trimmed so spaces around a typed or pasted path do not make an existing folder look
            // missing.
            string folder = txtFolder.Text.Trim();
            if (!Directory.Exists(folder))
            {
                CommonUtils.ShowWarning(txtFolder, "目标文件夹不存在。");
                return;
            }
            int made = 0;
            int existing = 0;
            List<string> failed = new List<string>();
            foreach (string line in txtNames.Lines)
            {
                // Because of the trim, "  a  " on a line after "a" counts as existing once "a" was
                // made.
                string name = line.Trim();
                if (name == "")
                {
                    continue;
                }
                if (!CommonUtils.IsValidFileName(name))
                {
                    failed.Add(name + "：名称无效");
                    continue;
                }
                string path = Path.Combine(folder, name);
                try
                {
                    if (File.Exists(path) || Directory.Exists(path))
                    {
                        existing++;
                    }
                    else
                    {
                        Create(path);
                        made++;
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the check or from Create ends only this name; the loop
                    // moves on to the next line.
                    failed.Add(name + "：" + ex.Message);
                }
            }
            // For example 3 made, 1 existing and no failures gives the information icon and no
            // list.
            MessageBox.Show("新建了 " + made + " 个，已存在 " + existing + " 个。" + (failed.Count == 0 ? "" : "\r\n以下名称未能新建：\r\n" + string.Join("\r\n", failed)),
                "提示", MessageBoxButtons.OK, failed.Count == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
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
            this.txtNames = new TextBox();
            this.btnStart = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 24);
            this.label1.Text = "目标文件夹";
            this.txtFolder.Location = new Point(110, 20);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new Size(310, 23);
            this.btnBrowse.Location = new Point(425, 18);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(75, 28);
            this.btnBrowse.Text = "选择...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 56);
            this.label2.Text = "名称（每行一个）";
            this.txtNames.AcceptsReturn = true;
            this.txtNames.Location = new Point(20, 80);
            this.txtNames.Multiline = true;
            this.txtNames.Name = "txtNames";
            this.txtNames.ScrollBars = ScrollBars.Both;
            this.txtNames.Size = new Size(480, 260);
            this.txtNames.WordWrap = false;
            this.btnStart.Location = new Point(425, 350);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(75, 28);
            this.btnStart.Text = "开始";
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.ClientSize = new Size(520, 392);
            this.Controls.AddRange(new Control[] { this.label1, this.txtFolder, this.btnBrowse, this.label2, this.txtNames, this.btnStart });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBatchFolders";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量新建文件夹";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
