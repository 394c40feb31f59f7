/*
 * Loads the stored insert settings into the front and back boxes. On OK it checks both positions,
 * requires content only on the chosen side, then saves a new InsertInfo through ConfigLord and
 * exposes it before closing with OK. Both sides' positions and contents are saved whichever side
 * is chosen, so the other side's values come back on the next load.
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
    /// Dialog that shows the saved insert settings and saves the new ones on OK.
    /// </summary>
    public class FrmInsert : Form
    {
        private IContainer components;
        private RadioButton rbtnFront;
        private RadioButton rbtnBack;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txtIndexFront;
        private TextBox txtContentFront;
        private TextBox txtIndexBack;
        private TextBox txtContentBack;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Null until OK is pressed and the checks pass; then neither index is null.
        /// </summary>
        public InsertInfo InsertInfo { get; private set; }

        public FrmInsert()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The radio buttons are set from InsertFromFront, one to it and the other to its opposite,
        /// so one side starts checked.
        /// </summary>
        private void FrmInsert_Load(object sender, EventArgs e)
        {
            InsertInfo info = ConfigLord.GetInsertInfo();
            rbtnFront.Checked = info.InsertFromFront;
            rbtnBack.Checked = !info.InsertFromFront;
            txtIndexFront.Text = info.IndexFront.ToString();
            txtContentFront.Text = info.ContentFront;
            txtIndexBack.Text = info.IndexBack.ToString();
            txtContentBack.Text = info.ContentBack;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank position means 0: the head for the front and the tail for the back.
            int? indexFront;
            int? indexBack;
            // Both positions are parsed before the content check, so a bad position is reported
            // even when the content is also empty.
            if (!CommonUtils.TryGetInt(txtIndexFront, 0, false, "插入位置", out indexFront)
                || !CommonUtils.TryGetInt(txtIndexBack, 0, false, "插入位置", out indexBack))
            {
                return;
            }
            TextBox content = rbtnFront.Checked ? txtContentFront : txtContentBack;
            if (content.Text == "")
            {
                CommonUtils.ShowWarning(content, "插入内容不能为空。");
                return;
            }
            InsertInfo info = new InsertInfo();
            info.InsertFromFront = rbtnFront.Checked;
            // The ?? 0 is where a blank position becomes 0. For example, a blank back box is saved
            // as IndexBack 0 and is shown as 0 when the dialog next loads.
            info.IndexFront = indexFront ?? 0;
            info.ContentFront = txtContentFront.Text;
            info.IndexBack = indexBack ?? 0;
            info.ContentBack = txtContentBack.Text;
            ConfigLord.SaveConfigInfo(info, ConfigType.InsertInfo);
            InsertInfo = info;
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
            this.txtContentFront = new TextBox();
            this.txtIndexBack = new TextBox();
            this.txtContentBack = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rbtnFront.AutoSize = true;
            this.rbtnFront.Location = new Point(20, 20);
            this.rbtnFront.Name = "rbtnFront";
            this.rbtnFront.Text = "从前面插入";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(40, 54);
            this.label1.Text = "位置";
            this.txtIndexFront.Location = new Point(90, 50);
            this.txtIndexFront.Name = "txtIndexFront";
            this.txtIndexFront.Size = new Size(60, 23);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(170, 54);
            this.label2.Text = "内容";
            this.txtContentFront.Location = new Point(220, 50);
            this.txtContentFront.Name = "txtContentFront";
            this.txtContentFront.Size = new Size(180, 23);
            this.rbtnBack.AutoSize = true;
            this.rbtnBack.Location = new Point(20, 90);
            this.rbtnBack.Name = "rbtnBack";
            this.rbtnBack.Text = "从后面插入";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(40, 124);
            this.label3.Text = "位置";
            this.txtIndexBack.Location = new Point(90, 120);
            this.txtIndexBack.Name = "txtIndexBack";
            this.txtIndexBack.Size = new Size(60, 23);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(170, 124);
            this.label4.Text = "内容";
            this.txtContentBack.Location = new Point(220, 120);
            this.txtContentBack.Name = "txtContentBack";
            this.txtContentBack.Size = new Size(180, 23);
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
            this.Controls.AddRange(new Control[] { this.rbtnFront, this.label1, this.txtIndexFront, this.label2, this.txtContentFront, this.rbtnBack, this.label3, this.txtIndexBack, this.label4, this.txtContentBack, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInsert";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "字符插入";
            this.Load += new EventHandler(this.FrmInsert_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
