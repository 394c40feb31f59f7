/*
 * Loads the stored settings for deleting around given characters from ConfigLord into the boxes
 * when the form loads. On OK it checks the boxes, builds a new DelInfo, saves it back through
 * ConfigLord and exposes it before closing with OK. Cancel or Esc closes without saving and leaves
 * DelInfo null. Any check that fails returns early, so the dialog stays open for correction.
 */
using PriroTor.Model;
using PriroTor.Setting;
using PriroTor.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriroTor.Forms
{
    /// <summary>
    /// Dialog that shows the saved settings for deleting before or after given characters and
    /// saves the new ones on OK. A blank count deletes everything on that side.
    /// </summary>
    public class FrmDel : Form
    {
        private IContainer components;
        private Label label1;
        private TextBox txtStr;
        private RadioButton rbtnFront;
        private RadioButton rbtnBack;
        private Label label2;
        private Label label3;
        private TextBox txtFrontCount;
        private TextBox txtBackCount;
        private CheckBox chbDelSelf;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Null until OK is pressed and the checks pass.
        /// </summary>
        public DelInfo DelInfo { get; private set; }

        public FrmDel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the Load event wired in InitializeComponent, before the form is first shown.
        /// Both radio buttons are set from IsFront, one to it and the other to its opposite, so one
        /// side starts checked.
        /// </summary>
        private void FrmDel_Load(object sender, EventArgs e)
        {
            DelInfo info = ConfigLord.GetDelInfo();
            txtStr.Text = info.Str;
            rbtnFront.Checked = info.IsFront;
            rbtnBack.Checked = !info.IsFront;
            txtFrontCount.Text = info.FrontCount.ToString();
            txtBackCount.Text = info.BackCount.ToString();
            chbDelSelf.Checked = info.DelSelf;
        }

        /// <summary>
        /// The character box is checked first, then both counts, including the side not chosen,
        /// because both are saved; the || stops at the first box that fails. Saving happens before
        /// DelInfo and DialogResult are set, so if SaveConfigInfo throws, the dialog stays open
        /// with DelInfo still null.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtStr.Text == "")
            {
                CommonUtils.ShowWarning(txtStr, "指定字符不能为空。");
                return;
            }
            int? frontCount;
            int? backCount;
            if (!CommonUtils.TryGetInt(txtFrontCount, 0, false, "删除个数", out frontCount)
                || !CommonUtils.TryGetInt(txtBackCount, 0, false, "删除个数", out backCount))
            {
                return;
            }
            DelInfo info = new DelInfo();
            info.Str = txtStr.Text;
            info.IsFront = rbtnFront.Checked;
            info.FrontCount = frontCount;
            info.BackCount = backCount;
            info.DelSelf = chbDelSelf.Checked;
            ConfigLord.SaveConfigInfo(info, ConfigType.DelInfo);
            DelInfo = info;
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
            this.txtStr = new TextBox();
            this.rbtnFront = new RadioButton();
            this.rbtnBack = new RadioButton();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtFrontCount = new TextBox();
            this.txtBackCount = new TextBox();
            this.chbDelSelf = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 24);
            this.label1.Text = "指定字符";
            this.txtStr.Location = new Point(100, 20);
            this.txtStr.Name = "txtStr";
            this.txtStr.Size = new Size(200, 23);
            this.rbtnFront.AutoSize = true;
            this.rbtnFront.Location = new Point(20, 58);
            this.rbtnFront.Name = "rbtnFront";
            this.rbtnFront.Text = "删除前面";
            this.txtFrontCount.Location = new Point(130, 56);
            this.txtFrontCount.Name = "txtFrontCount";
            this.txtFrontCount.Size = new Size(60, 23);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(200, 60);
            this.label2.Text = "个字符（空为全部）";
            this.rbtnBack.AutoSize = true;
            this.rbtnBack.Location = new Point(20, 92);
            this.rbtnBack.Name = "rbtnBack";
            this.rbtnBack.Text = "删除后面";
            this.txtBackCount.Location = new Point(130, 90);
            this.txtBackCount.Name = "txtBackCount";
            this.txtBackCount.Size = new Size(60, 23);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(200, 94);
            this.label3.Text = "个字符（空为全部）";
            this.chbDelSelf.AutoSize = true;
            this.chbDelSelf.Location = new Point(20, 126);
            this.chbDelSelf.Name = "chbDelSelf";
            this.chbDelSelf.Text = "同时删除该字符";
            this.btnOK.Location = new Point(244, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(325, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(420, 202);
            this.Controls.AddRange(new Control[] { this.label1, this.txtStr, this.rbtnFront, this.txtFrontCount, this.label2, this.rbtnBack, this.txtBackCount, this.label3, this.chbDelSelf, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDel";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "在指定字符前面或后面删除字符";
            this.Load += new EventHandler(this.FrmDel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
