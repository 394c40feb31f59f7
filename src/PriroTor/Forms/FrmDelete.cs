/*
 * Fills the front and back delete boxes from the DeleteInfo that ConfigLord returns. On OK it
 * reads them back, checks them, saves a new DeleteInfo through ConfigLord and exposes it before
 * closing with OK. Both sides are validated and saved together, and only the flag passed to each
 * check depends on which radio button is chosen. A failed check returns and leaves the dialog
 * open.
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
    /// Dialog that shows the saved delete settings and saves the new ones on OK.
    /// </summary>
    public class FrmDelete : Form
    {
        private IContainer components;
        private RadioButton rbtnFront;
        private RadioButton rbtnBack;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txtIndexFront;
        private TextBox txtCountFront;
        private TextBox txtIndexBack;
        private TextBox txtCountBack;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Null until OK is pressed and the checks pass; the chosen side then has both values.
        /// </summary>
        public DeleteInfo DeleteInfo { get; private set; }

        public FrmDelete()
        {
            InitializeComponent();
        }

        private void FrmDelete_Load(object sender, EventArgs e)
        {
            DeleteInfo info = ConfigLord.GetDeleteInfo();
            rbtnFront.Checked = info.IsFront;
            rbtnBack.Checked = !info.IsFront;
            txtIndexFront.Text = info.IndexFront.ToString();
            txtCountFront.Text = info.CountFront.ToString();
            txtIndexBack.Text = info.IndexBack.ToString();
            txtCountBack.Text = info.CountBack.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checked side is read once and used for all four checks. With the front chosen,
            // the front index and count are passed true and the back ones false; with the back
            // chosen it is the reverse.
            bool front = rbtnFront.Checked;
            int? indexFront;
            int? countFront;
            int? indexBack;
            int? countBack;
            // The second argument is 0 for both start positions and 1 for both counts. The ||
            // stops at the first box that fails, so the boxes after it are not read on that click.
            if (!CommonUtils.TryGetInt(txtIndexFront, 0, front, "开始位置", out indexFront)
                || !CommonUtils.TryGetInt(txtCountFront, 1, front, "删除个数", out countFront)
                || !CommonUtils.TryGetInt(txtIndexBack, 0, !front, "开始位置", out indexBack)
                || !CommonUtils.TryGetInt(txtCountBack, 1, !front, "删除个数", out countBack))
            {
                return;
            }
            DeleteInfo info = new DeleteInfo();
            info.IsFront = front;
            info.IndexFront = indexFront;
            info.CountFront = countFront;
            info.IndexBack = indexBack;
            info.CountBack = countBack;
            ConfigLord.SaveConfigInfo(info, ConfigType.DeleteInfo);
            DeleteInfo = info;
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
            this.rbtnFront = new RadioButton();
            this.rbtnBack = new RadioButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtIndexFront = new TextBox();
            this.txtCountFront = new TextBox();
            this.txtIndexBack = new TextBox();
            this.txtCountBack = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rbtnFront.AutoSize = true;
            this.rbtnFront.Location = new Point(20, 20);
            this.rbtnFront.Name = "rbtnFront";
            this.rbtnFront.Text = "从前面删除";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(40, 54);
            this.label1.Text = "开始位置";
            this.txtIndexFront.Location = new Point(110, 50);
            this.txtIndexFront.Name = "txtIndexFront";
            this.txtIndexFront.Size = new Size(60, 23);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(200, 54);
            this.label2.Text = "删除个数";
            this.txtCountFront.Location = new Point(270, 50);
            this.txtCountFront.Name = "txtCountFront";
            this.txtCountFront.Size = new Size(60, 23);
            this.rbtnBack.AutoSize = true;
            this.rbtnBack.Location = new Point(20, 90);
            this.rbtnBack.Name = "rbtnBack";
            this.rbtnBack.Text = "从后面删除";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(40, 124);
            this.label3.Text = "开始位置";
            this.txtIndexBack.Location = new Point(110, 120);
            this.txtIndexBack.Name = "txtIndexBack";
            this.txtIndexBack.Size = new Size(60, 23);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(200, 124);
            this.label4.Text = "删除个数";
            this.txtCountBack.Location = new Point(270, 120);
            this.txtCountBack.Name = "txtCountBack";
            this.txtCountBack.Size = new Size(60, 23);
            this.btnOK.Location = new Point(174, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(255, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(350, 202);
            this.Controls.AddRange(new Control[] { this.rbtnFront, this.label1, this.txtIndexFront, this.label2, this.txtCountFront, this.rbtnBack, this.label3, this.txtIndexBack, this.label4, this.txtCountBack, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDelete";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "字符删除";
            this.Load += new EventHandler(this.FrmDelete_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
