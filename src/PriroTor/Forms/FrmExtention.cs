/*
 * Copies the stored extension settings into public controls on load. On OK it saves whatever the
 * boxes hold as a new ExtentionInfo, with no checks, and closes with OK. No result property is
 * set, so callers read rbtnAll and the text boxes directly after the dialog returns.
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
    /// Dialog that shows the saved extension settings and saves the new ones on OK; FrmMain reads
    /// its controls. An empty new extension removes the extension.
    /// </summary>
    public class FrmExtention : Form
    {
        private IContainer components;
        public RadioButton rbtnAll;
        private RadioButton rbtnOld;
        public TextBox txtNewAllExt;
        public TextBox txtOldExt;
        public TextBox txtNewExt;
        private Label label1;
        private Button btnOK;
        private Button btnCancel;

        public FrmExtention()
        {
            InitializeComponent();
        }

        private void FrmExtention_Load(object sender, EventArgs e)
        {
            ExtentionInfo info = ConfigLord.GetExtentionInfo();
            rbtnAll.Checked = info.All;
            rbtnOld.Checked = !info.All;
            txtNewAllExt.Text = info.NewAllExt;
            txtOldExt.Text = info.OldExt;
            txtNewExt.Text = info.NewExt;
        }

        /// <summary>
        /// All three text boxes are saved whichever radio button is checked, so the unused box
        /// keeps its text for the next load. Cancel or Esc skips this handler, and the stored
        /// settings stay as they were.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ExtentionInfo info = new ExtentionInfo();
            info.All = rbtnAll.Checked;
            info.NewAllExt = txtNewAllExt.Text;
            info.OldExt = txtOldExt.Text;
            info.NewExt = txtNewExt.Text;
            ConfigLord.SaveConfigInfo(info, ConfigType.ExtentionInfo);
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
            this.rbtnAll = new RadioButton();
            this.rbtnOld = new RadioButton();
            this.txtNewAllExt = new TextBox();
            this.txtOldExt = new TextBox();
            this.txtNewExt = new TextBox();
            this.label1 = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rbtnAll.AutoSize = true;
            this.rbtnAll.Location = new Point(20, 22);
            this.rbtnAll.Name = "rbtnAll";
            this.rbtnAll.Text = "全部改为";
            this.txtNewAllExt.Location = new Point(130, 20);
            this.txtNewAllExt.Name = "txtNewAllExt";
            this.txtNewAllExt.Size = new Size(100, 23);
            this.rbtnOld.AutoSize = true;
            this.rbtnOld.Location = new Point(20, 58);
            this.rbtnOld.Name = "rbtnOld";
            this.rbtnOld.Text = "扩展名为";
            this.txtOldExt.Location = new Point(130, 56);
            this.txtOldExt.Name = "txtOldExt";
            this.txtOldExt.Size = new Size(100, 23);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(240, 60);
            this.label1.Text = "的改为";
            this.txtNewExt.Location = new Point(300, 56);
            this.txtNewExt.Name = "txtNewExt";
            this.txtNewExt.Size = new Size(100, 23);
            this.btnOK.Location = new Point(244, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(325, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(420, 138);
            this.Controls.AddRange(new Control[] { this.rbtnAll, this.txtNewAllExt, this.rbtnOld, this.txtOldExt, this.label1, this.txtNewExt, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExtention";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "扩展名称";
            this.Load += new EventHandler(this.FrmExtention_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
