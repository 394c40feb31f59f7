/*
 * Provides a modal dialog for choosing the letter case of file names and of file extensions. On
 * load it reads the stored FileNameCaseInfo from ConfigLord and checks the matching radio button
 * in each group. On OK it builds a new FileNameCaseInfo from the checked buttons, saves it through
 * ConfigLord, exposes it as NameCase and returns DialogResult.OK.
 */
using PriroTor.Model;
using PriroTor.Setting;
using PriroTor.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Forms
{
    public class FrmCase : Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button btnCancel;
        private Button btnOK;
        public RadioButton rbtnFTitleCase;
        public RadioButton rbtnFUppercase;
        public RadioButton rbtnFLowercase;
        public RadioButton rbtnFNone;
        public RadioButton rbtnENone;
        public RadioButton rbtnETitleCase;
        public RadioButton rbtnELowercase;
        public RadioButton rbtnEUppercase;

        /// <summary>
        /// Assigned only in btnOK_Click, so callers should read it only after the dialog returns
        /// OK.
        /// </summary>
        public FileNameCaseInfo NameCase { get; private set; }
        public FrmCase()
        {
            InitializeComponent();
        }

        private void FrmCase_Load(object sender, EventArgs e)
        {
            FileNameCaseInfo info = ConfigLord.GetFileNameCaseInfo();

            // Each group's buttons share one GroupBox, so at most one per group ends up checked; a
            // stored value matching none of the four styles leaves the whole group unchecked.
            rbtnFUppercase.Checked = info.NameCase == FileNameCaseStyle.Uppercase;
            rbtnFLowercase.Checked = info.NameCase == FileNameCaseStyle.Lowercase;
            rbtnFTitleCase.Checked = info.NameCase == FileNameCaseStyle.TitleCase;
            rbtnFNone.Checked = info.NameCase == FileNameCaseStyle.None;

            rbtnEUppercase.Checked = info.ExtensionCase == ExtensionCaseStyle.Uppercase;
            rbtnELowercase.Checked = info.ExtensionCase == ExtensionCaseStyle.Lowercase;
            rbtnETitleCase.Checked = info.ExtensionCase == ExtensionCaseStyle.TitleCase;
            rbtnENone.Checked = info.ExtensionCase == ExtensionCaseStyle.None;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saving comes before setting DialogResult, so if SaveConfigInfo throws, the dialog
            // stays open instead of reporting OK.
            NameCase = getFileNameCaseInfo();
            ConfigLord.SaveConfigInfo(NameCase, ConfigType.FileNameCaseInfo);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Each group falls through to None when no other button is checked, including when nothing
        /// in that group is checked, so an unchecked group saves as None.
        /// </summary>
        private FileNameCaseInfo getFileNameCaseInfo()
        {
            FileNameCaseInfo info = new FileNameCaseInfo();

            if (rbtnFUppercase.Checked)
            {
                info.NameCase = FileNameCaseStyle.Uppercase;
            }
            else if (rbtnFLowercase.Checked)
            {
                info.NameCase = FileNameCaseStyle.Lowercase;
            }
            else if (rbtnFTitleCase.Checked)
            {
                info.NameCase = FileNameCaseStyle.TitleCase;
            }
            else
            {
                info.NameCase = FileNameCaseStyle.None;
            }

            if (rbtnEUppercase.Checked)
            {
                info.ExtensionCase = ExtensionCaseStyle.Uppercase;
            }
            else if (rbtnELowercase.Checked)
            {
                info.ExtensionCase = ExtensionCaseStyle.Lowercase;
            }
            else if (rbtnETitleCase.Checked)
            {
                info.ExtensionCase = ExtensionCaseStyle.TitleCase;
            }
            else
            {
                info.ExtensionCase = ExtensionCaseStyle.None;
            }

            return info;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK has no DialogResult of its own and relies on btnOK_Click, while Cancel closes the
        /// dialog through its DialogResult property and the form's CancelButton, which also answers
        /// the Escape key.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.rbtnFNone = new RadioButton();
            this.rbtnFTitleCase = new RadioButton();
            this.rbtnFUppercase = new RadioButton();
            this.rbtnFLowercase = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.rbtnENone = new RadioButton();
            this.rbtnETitleCase = new RadioButton();
            this.rbtnELowercase = new RadioButton();
            this.rbtnEUppercase = new RadioButton();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnFNone);
            this.groupBox1.Controls.Add(this.rbtnFTitleCase);
            this.groupBox1.Controls.Add(this.rbtnFUppercase);
            this.groupBox1.Controls.Add(this.rbtnFLowercase);
            this.groupBox1.Location = new Point(20, 20);
            this.groupBox1.Margin = new Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 2, 3, 2);
            this.groupBox1.Size = new Size(239, 193);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "文件名";
            // 
            // rbtnFNone
            // 
            this.rbtnFNone.AutoSize = true;
            this.rbtnFNone.Location = new Point(37, 142);
            this.rbtnFNone.Margin = new Padding(3, 2, 3, 2);
            this.rbtnFNone.Name = "rbtnFNone";
            this.rbtnFNone.Size = new Size(109, 18);
            this.rbtnFNone.TabIndex = 3;
            this.rbtnFNone.Text = "文件名不改变";
            this.rbtnFNone.UseVisualStyleBackColor = true;
            // 
            // rbtnFTitleCase
            // 
            this.rbtnFTitleCase.AutoSize = true;
            this.rbtnFTitleCase.Location = new Point(37, 107);
            this.rbtnFTitleCase.Margin = new Padding(3, 2, 3, 2);
            this.rbtnFTitleCase.Name = "rbtnFTitleCase";
            this.rbtnFTitleCase.Size = new Size(165, 18);
            this.rbtnFTitleCase.TabIndex = 2;
            this.rbtnFTitleCase.TabStop = true;
            this.rbtnFTitleCase.Text = "文件名单词首字母大写";
            this.rbtnFTitleCase.UseVisualStyleBackColor = true;
            // 
            // rbtnFUppercase
            // 
            this.rbtnFUppercase.AutoSize = true;
            this.rbtnFUppercase.Location = new Point(37, 37);
            this.rbtnFUppercase.Margin = new Padding(3, 2, 3, 2);
            this.rbtnFUppercase.Name = "rbtnFUppercase";
            this.rbtnFUppercase.Size = new Size(95, 18);
            this.rbtnFUppercase.TabIndex = 0;
            this.rbtnFUppercase.TabStop = true;
            this.rbtnFUppercase.Text = "文件名大写";
            this.rbtnFUppercase.UseVisualStyleBackColor = true;
            // 
            // rbtnFLowercase
            // 
            this.rbtnFLowercase.AutoSize = true;
            this.rbtnFLowercase.Location = new Point(37, 72);
            this.rbtnFLowercase.Margin = new Padding(3, 2, 3, 2);
            this.rbtnFLowercase.Name = "rbtnFLowercase";
            this.rbtnFLowercase.Size = new Size(95, 18);
            this.rbtnFLowercase.TabIndex = 1;
            this.rbtnFLowercase.TabStop = true;
            this.rbtnFLowercase.Text = "文件名小写";
            this.rbtnFLowercase.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtnENone);
            this.groupBox2.Controls.Add(this.rbtnETitleCase);
            this.groupBox2.Controls.Add(this.rbtnELowercase);
            this.groupBox2.Controls.Add(this.rbtnEUppercase);
            this.groupBox2.Location = new Point(275, 20);
            this.groupBox2.Margin = new Padding(3, 2, 3, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(3, 2, 3, 2);
            this.groupBox2.Size = new Size(239, 193);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "扩展名";
            // 
            // rbtnENone
            // 
            this.rbtnENone.AutoSize = true;
            this.rbtnENone.Location = new Point(39, 142);
            this.rbtnENone.Margin = new Padding(3, 2, 3, 2);
            this.rbtnENone.Name = "rbtnENone";
            this.rbtnENone.Size = new Size(109, 18);
            this.rbtnENone.TabIndex = 3;
            this.rbtnENone.Text = "扩展名不改变";
            this.rbtnENone.UseVisualStyleBackColor = true;
            // 
            // rbtnETitleCase
            // 
            this.rbtnETitleCase.AutoSize = true;
            this.rbtnETitleCase.Location = new Point(39, 107);
            this.rbtnETitleCase.Margin = new Padding(3, 2, 3, 2);
            this.rbtnETitleCase.Name = "rbtnETitleCase";
            this.rbtnETitleCase.Size = new Size(137, 18);
            this.rbtnETitleCase.TabIndex = 2;
            this.rbtnETitleCase.TabStop = true;
            this.rbtnETitleCase.Text = "扩展名首字母大写";
            this.rbtnETitleCase.UseVisualStyleBackColor = true;
            // 
            // rbtnELowercase
            // 
            this.rbtnELowercase.AutoSize = true;
            this.rbtnELowercase.Location = new Point(39, 72);
            this.rbtnELowercase.Margin = new Padding(3, 2, 3, 2);
            this.rbtnELowercase.Name = "rbtnELowercase";
            this.rbtnELowercase.Size = new Size(95, 18);
            this.rbtnELowercase.TabIndex = 1;
            this.rbtnELowercase.TabStop = true;
            this.rbtnELowercase.Text = "扩展名小写";
            this.rbtnELowercase.UseVisualStyleBackColor = true;
            // 
            // rbtnEUppercase
            // 
            this.rbtnEUppercase.AutoSize = true;
            this.rbtnEUppercase.Location = new Point(39, 37);
            this.rbtnEUppercase.Margin = new Padding(3, 2, 3, 2);
            this.rbtnEUppercase.Name = "rbtnEUppercase";
            this.rbtnEUppercase.Size = new Size(95, 18);
            this.rbtnEUppercase.TabIndex = 0;
            this.rbtnEUppercase.TabStop = true;
            this.rbtnEUppercase.Text = "扩展名大写";
            this.rbtnEUppercase.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(439, 228);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(356, 228);
            this.btnOK.Margin = new Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // FrmCase
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(532, 267);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCase";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "大写小写";
            this.Load += new EventHandler(this.FrmCase_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
