/*
 * Does its whole job in the Shown handler on the UI thread. Each row's "Path" is hashed in table
 * order: successes become output lines, failures go to a list, and the progress bar moves one step
 * per row. The lines are then written as UTF-8, and setting DialogResult closes the dialog, so the
 * caller reads RtnVal afterwards.
 */
using PriroTor.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// When shown, writes "path&lt;TAB&gt;md5" for every listed file to the chosen file, then closes.
    /// </summary>
    public class FrmMD5Batch : Form
    {
        private IContainer components;
        private readonly string _fileName;
        private readonly DataTable _dataTable;
        private Label label1;
        private ProgressBar progressBar1;

        /// <summary>
        /// "" when every file was read, else the message naming the files that failed.
        /// </summary>
        public string RtnVal { get; private set; }

        public FrmMD5Batch(string fileName, DataTable dataTable)
        {
            InitializeComponent();
            _fileName = fileName;
            _dataTable = dataTable;
            RtnVal = "";
        }

        private void FrmMD5Batch_Shown(object sender, EventArgs e)
        {
            List<string> lines = new List<string>();
            List<string> failed = new List<string>();
            // Maximum equals the row count, so one increment per row ends exactly at full.
            progressBar1.Maximum = _dataTable.Rows.Count;
            foreach (DataRow row in _dataTable.Rows)
            {
                string path = (string)row["Path"];
                try
                {
                    lines.Add(path + "\t" + CommonUtils.GetFileMd5(path));
                }
                catch (Exception ex)
                {
                    // A failing file only adds to the list; it gets no output line and the loop
                    // goes on.
                    failed.Add(path + "：" + ex.Message);
                }
                progressBar1.Value++;
                // Refresh repaints at once, since the loop keeps the message loop from running.
                progressBar1.Refresh();
            }
            try
            {
                File.WriteAllLines(_fileName, lines, Encoding.UTF8);
                if (failed.Count > 0)
                {
                    RtnVal = "以下文件读取失败：\r\n" + string.Join("\r\n", failed);
                }
            }
            catch (Exception ex)
            {
                // A write failure sets only its own message, so the failed-file list is then not
                // reported.
                RtnVal = ex.Message;
            }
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
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 20);
            this.label1.Text = "正在计算文件MD5...";
            this.progressBar1.Location = new Point(20, 50);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(380, 23);
            this.ClientSize = new Size(420, 96);
            this.Controls.AddRange(new Control[] { this.label1, this.progressBar1 });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMD5Batch";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "获取文件MD5";
            this.Shown += new EventHandler(this.FrmMD5Batch_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
