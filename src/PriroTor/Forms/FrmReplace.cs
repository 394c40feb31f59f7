/*
 * Loads the saved find text, replacement, case flag and regex flag into the dialog when it loads,
 * using ConfigLord.GetReplaceInfo. On OK the entries are checked, copied into a new ReplaceInfo,
 * saved through ConfigLord.SaveConfigInfo under ConfigType.ReplaceInfo, exposed through the
 * ReplaceInfo property, and the dialog closes with OK. Cancel or Escape closes it through the
 * button's DialogResult, leaving the property and the saved settings as they were.
 */
using PriroTor.Model;
using PriroTor.Setting;
using PriroTor.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PriroTor.Forms
{
    /// <summary>
    /// Dialog that shows the saved find-and-replace settings and saves the new ones on OK.
    /// </summary>
    public class FrmReplace : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private TextBox txtFind;
        private TextBox txtReplace;
        private CheckBox chbCase;
        private CheckBox chbRegex;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Null until OK is pressed and the checks pass.
        /// </summary>
        public ReplaceInfo ReplaceInfo { get; private set; }

        public FrmReplace()
        {
            InitializeComponent();
        }

        private void FrmReplace_Load(object sender, EventArgs e)
        {
            ReplaceInfo info = ConfigLord.GetReplaceInfo();
            txtFind.Text = info.Find;
            txtReplace.Text = info.Replace;
            chbCase.Checked = info.Case;
            chbRegex.Checked = info.Regex;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only an exactly empty text is refused; a find text made of spaces passes.
            if (txtFind.Text == "")
            {
                CommonUtils.ShowWarning(txtFind, "查找内容不能为空。");
                return;
            }
            // FrmMain runs Regex.Replace without a catch, so a pattern that does not parse is
            // refused here.
            if (chbRegex.Checked)
            {
                try
                {
                    // Built only to parse the pattern, with default options, so the case box plays
                    // no part in this check.
                    new Regex(txtFind.Text);
                }
                catch (ArgumentException ex)
                {
                    CommonUtils.ShowWarning(txtFind, "正则表达式不正确：" + ex.Message);
                    return;
                }
            }
            ReplaceInfo info = new ReplaceInfo();
            info.Find = txtFind.Text;
            info.Replace = txtReplace.Text;
            info.Case = chbCase.Checked;
            info.Regex = chbRegex.Checked;
            // Saved before the property and DialogResult are set, so if saving throws, the dialog
            // stays open and ReplaceInfo stays null.
            ConfigLord.SaveConfigInfo(info, ConfigType.ReplaceInfo);
            ReplaceInfo = info;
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
            this.txtFind = new TextBox();
            this.txtReplace = new TextBox();
            this.chbCase = new CheckBox();
            this.chbRegex = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 24);
            this.label1.Text = "查找内容";
            this.txtFind.Location = new Point(100, 20);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new Size(300, 23);
            this.txtFind.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 60);
            this.label2.Text = "替换为";
            this.txtReplace.Location = new Point(100, 56);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.Size = new Size(300, 23);
            this.txtReplace.TabIndex = 1;
            this.chbCase.AutoSize = true;
            this.chbCase.Location = new Point(100, 92);
            this.chbCase.Name = "chbCase";
            this.chbCase.TabIndex = 2;
            this.chbCase.Text = "区分大小写";
            this.chbRegex.AutoSize = true;
            this.chbRegex.Location = new Point(230, 92);
            this.chbRegex.Name = "chbRegex";
            this.chbRegex.TabIndex = 3;
            this.chbRegex.Text = "正则表达式";
            this.btnOK.Location = new Point(244, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(325, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(420, 172);
            this.Controls.AddRange(new Control[] { this.label1, this.txtFind, this.label2, this.txtReplace, this.chbCase, this.chbRegex, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReplace";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "字符替换";
            this.Load += new EventHandler(this.FrmReplace_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
