/*
 * Collects replacement names, either typed into the multiline box or loaded into it from a text
 * file. On OK it keeps only non-blank lines, trimmed. The count passed to the constructor is both
 * shown in the label and used as the exact number OK demands. Blank lines anywhere are harmless,
 * but an extra or missing name keeps the dialog open.
 */
using PriroTor.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Dialog that takes one new name per line, pasted or read from a UTF-8 text file. FrmMain
    /// reads FileNames by row index, so OK needs exactly one name for each row.
    /// </summary>
    public class FrmImport : Form
    {
        private IContainer components;
        private readonly int _count;
        private Label label1;
        private TextBox txtNames;
        private Button btnOpen;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The non-blank lines, trimmed; null until OK is pressed and the count matches.
        /// </summary>
        public string[] FileNames { get; private set; }

        public FrmImport(int count)
        {
            InitializeComponent();
            _count = count;
            label1.Text = "每行一个名称，共需 " + count + " 个：";
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "文本文档(*.txt)|*.txt";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The loaded text replaces what was in the box, so the user can still edit it before
            // pressing OK.
            txtNames.Text = File.ReadAllText(dialog.FileName, Encoding.UTF8);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> names = new List<string>();
            foreach (string line in txtNames.Lines)
            {
                if (line.Trim() != "")
                {
                    names.Add(line.Trim());
                }
            }
            // Example: with 3 rows, the lines "a", "", " b " give 2 names and the warning. Adding
            // a line "c" gives [a, b, c], and the dialog closes.
            if (names.Count != _count)
            {
                CommonUtils.ShowWarning(txtNames, "名称数量为 " + names.Count + " 个，文件数量为 " + _count + " 个，两者必须相同。");
                return;
            }
            FileNames = names.ToArray();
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
            this.txtNames = new TextBox();
            this.btnOpen = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 16);
            this.txtNames.AcceptsReturn = true;
            this.txtNames.Location = new Point(20, 40);
            this.txtNames.Multiline = true;
            this.txtNames.Name = "txtNames";
            this.txtNames.ScrollBars = ScrollBars.Both;
            this.txtNames.Size = new Size(480, 300);
            this.txtNames.WordWrap = false;
            this.btnOpen.Location = new Point(20, 354);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(120, 28);
            this.btnOpen.Text = "从文件导入...";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.btnOK.Location = new Point(344, 354);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(425, 354);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(520, 396);
            this.Controls.AddRange(new Control[] { this.label1, this.txtNames, this.btnOpen, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImport";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "导入名称";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
