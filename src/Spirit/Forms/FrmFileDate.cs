/*
 * Applies the chosen dates to every file in the table's Path column. Each time kind has its own
 * picker and is applied only when its check box is ticked. Failures are collected per file rather
 * than stopping the loop. All of them are reported in one message box, and the dialog closes with
 * OK even when some files failed.
 */
using PriroTor.Utils;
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
    /// Sets the checked times (creation, last write, last access) on every listed file.
    /// </summary>
    public class FrmFileDate : Form
    {
        private IContainer components;
        private readonly DataTable _dataTable;
        private CheckBox chbCreation;
        private CheckBox chbWrite;
        private CheckBox chbAccess;
        private DateTimePicker dtpCreation;
        private DateTimePicker dtpWrite;
        private DateTimePicker dtpAccess;
        private Button btnOK;
        private Button btnCancel;

        public FrmFileDate(DataTable dataTable)
        {
            InitializeComponent();
            _dataTable = dataTable;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no box ticked the loop would change nothing, so the dialog stays open after the
            // warning.
            if (!chbCreation.Checked && !chbWrite.Checked && !chbAccess.Checked)
            {
                CommonUtils.ShowWarning(chbCreation, "请至少选择一种时间。");
                return;
            }
            List<string> failed = new List<string>();
            foreach (DataRow row in _dataTable.Rows)
            {
                string path = (string)row["Path"];
                // One try covers all three setters for a file. If setting the creation time
                // throws, that file's write and access times are skipped too, and only one line is
                // recorded for it.
                try
                {
                    if (chbCreation.Checked)
                    {
                        // The picker Value is a local DateTime, and File.SetCreationTime takes it
                        // as local time.
                        File.SetCreationTime(path, dtpCreation.Value);
                    }
                    if (chbWrite.Checked)
                    {
                        File.SetLastWriteTime(path, dtpWrite.Value);
                    }
                    if (chbAccess.Checked)
                    {
                        File.SetLastAccessTime(path, dtpAccess.Value);
                    }
                }
                catch (Exception ex)
                {
                    failed.Add(path + "：" + ex.Message);
                }
            }
            // The icon becomes Warning whenever any file failed. Each failure line joins the path
            // and the exception message.
            MessageBox.Show(failed.Count == 0 ? "修改完成。" : "以下文件修改失败：\r\n" + string.Join("\r\n", failed), "提示",
                MessageBoxButtons.OK, failed.Count == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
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
            this.chbCreation = new CheckBox();
            this.chbWrite = new CheckBox();
            this.chbAccess = new CheckBox();
            this.dtpCreation = new DateTimePicker();
            this.dtpWrite = new DateTimePicker();
            this.dtpAccess = new DateTimePicker();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.chbCreation.AutoSize = true;
            this.chbCreation.Location = new Point(20, 22);
            this.chbCreation.Name = "chbCreation";
            this.chbCreation.Text = "创建时间";
            this.dtpCreation.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpCreation.Format = DateTimePickerFormat.Custom;
            this.dtpCreation.Location = new Point(120, 20);
            this.dtpCreation.Name = "dtpCreation";
            this.dtpCreation.Size = new Size(200, 23);
            this.chbWrite.AutoSize = true;
            this.chbWrite.Location = new Point(20, 56);
            this.chbWrite.Name = "chbWrite";
            this.chbWrite.Text = "修改时间";
            this.dtpWrite.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpWrite.Format = DateTimePickerFormat.Custom;
            this.dtpWrite.Location = new Point(120, 54);
            this.dtpWrite.Name = "dtpWrite";
            this.dtpWrite.Size = new Size(200, 23);
            this.chbAccess.AutoSize = true;
            this.chbAccess.Location = new Point(20, 90);
            this.chbAccess.Name = "chbAccess";
            this.chbAccess.Text = "访问时间";
            this.dtpAccess.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpAccess.Format = DateTimePickerFormat.Custom;
            this.dtpAccess.Location = new Point(120, 88);
            this.dtpAccess.Name = "dtpAccess";
            this.dtpAccess.Size = new Size(200, 23);
            this.btnOK.Location = new Point(164, 126);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(245, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 168);
            this.Controls.AddRange(new Control[] { this.chbCreation, this.dtpCreation, this.chbWrite, this.dtpWrite, this.chbAccess, this.dtpAccess, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFileDate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量修改文件时间";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
