/*
 * Shows one row's path, old name and state read-only and lets the user type a new name. On OK the
 * name is checked, stored in NewFileName, and the dialog closes with DialogResult.OK, so the
 * caller reads NewFileName only after that result. Cancel closes through the button's DialogResult
 * and leaves NewFileName untouched.
 */
using PriroTor.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Dialog for renaming one row by hand: the path, original name and state are shown read-only.
    /// </summary>
    public class FrmEdit : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txtPath;
        private TextBox txtOldName;
        private TextBox txtNewName;
        private TextBox txtState;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Null until OK is pressed and the name passes the checks.
        /// </summary>
        public string NewFileName { get; private set; }

        /// <summary>
        /// All four values go straight into the text boxes. newName fills the one editable box, so
        /// pressing OK without typing returns it, provided it passes the checks.
        /// </summary>
        public FrmEdit(string path, string oldName, string newName, string state)
        {
            InitializeComponent();
            txtPath.Text = path;
            txtOldName.Text = oldName;
            txtNewName.Text = newName;
            txtState.Text = state;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtNewName.Text;
            // The blank check uses the trimmed text, but the untrimmed text is what gets validated
            // and stored, so leading or trailing spaces reach NewFileName.
            if (name.Trim() == "")
            {
                CommonUtils.ShowWarning(txtNewName, "新名称不能为空。");
                return;
            }
            if (!CommonUtils.IsValidFileName(name))
            {
                CommonUtils.ShowWarning(txtNewName, "新名称含有无效字符，请删除特殊字符。");
                return;
            }
            NewFileName = name;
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
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtPath = new TextBox();
            this.txtOldName = new TextBox();
            this.txtNewName = new TextBox();
            this.txtState = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 24);
            this.label1.Text = "文件路径";
            this.txtPath.Location = new Point(100, 20);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new Size(400, 23);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 58);
            this.label2.Text = "原名称";
            this.txtOldName.Location = new Point(100, 54);
            this.txtOldName.Name = "txtOldName";
            this.txtOldName.ReadOnly = true;
            this.txtOldName.Size = new Size(400, 23);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 92);
            this.label3.Text = "新名称";
            this.txtNewName.Location = new Point(100, 88);
            this.txtNewName.Name = "txtNewName";
            this.txtNewName.Size = new Size(400, 23);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 126);
            this.label4.Text = "状态";
            this.txtState.Location = new Point(100, 122);
            this.txtState.Name = "txtState";
            this.txtState.ReadOnly = true;
            this.txtState.Size = new Size(400, 23);
            this.btnOK.Location = new Point(344, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(425, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(520, 202);
            this.Controls.AddRange(new Control[] { this.label1, this.txtPath, this.label2, this.txtOldName, this.label3, this.txtNewName, this.label4, this.txtState, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "编辑(手动改名)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
