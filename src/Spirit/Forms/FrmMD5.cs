/*
 * Lets the user pick a file with the browse dialog or by typing its path. On compute, it checks
 * that the trimmed path exists and fills the read-only hash box from CommonUtils.GetFileMd5. Any
 * exception from hashing goes to a warning box and leaves the hash box as it was.
 */
using PriroTor.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Shows the MD5 of one chosen file.
    /// </summary>
    public class FrmMD5 : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnCompute;
        private TextBox txtMd5;

        public FrmMD5()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = dialog.FileName;
            }
        }

        private void btnCompute_Click(object sender, EventArgs e)
        {
            // Trim lets a pasted path with stray spaces around it still match the file.
            string path = txtFile.Text.Trim();
            if (!File.Exists(path))
            {
                CommonUtils.ShowWarning(txtFile, "文件不存在。");
                return;
            }
            try
            {
                txtMd5.Text = CommonUtils.GetFileMd5(path);
            }
            catch (Exception ex)
            {
                // After a failure the previous hash, if any, stays in the box.
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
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
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.btnCompute = new Button();
            this.txtMd5 = new TextBox();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 24);
            this.label1.Text = "文件";
            this.txtFile.Location = new Point(70, 20);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(350, 23);
            this.btnBrowse.Location = new Point(425, 18);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(75, 28);
            this.btnBrowse.Text = "选择...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 60);
            this.label2.Text = "MD5";
            this.txtMd5.Location = new Point(70, 56);
            this.txtMd5.Name = "txtMd5";
            this.txtMd5.ReadOnly = true;
            this.txtMd5.Size = new Size(350, 23);
            this.btnCompute.Location = new Point(425, 54);
            this.btnCompute.Name = "btnCompute";
            this.btnCompute.Size = new Size(75, 28);
            this.btnCompute.Text = "计算";
            this.btnCompute.Click += new EventHandler(this.btnCompute_Click);
            this.ClientSize = new Size(520, 100);
            this.Controls.AddRange(new Control[] { this.label1, this.txtFile, this.btnBrowse, this.label2, this.txtMd5, this.btnCompute });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMD5";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文件MD5";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
