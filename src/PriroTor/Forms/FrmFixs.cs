/*
 * Shows the stored prefix and suffix on load. On OK it requires the box for the chosen side to be
 * non-empty, then saves both boxes as a new FixsInfo through ConfigLord and exposes it before
 * closing with OK.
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
    /// Dialog that shows the saved prefix and suffix and saves the new ones on OK; FrmMain reads
    /// rbtnPrefix to know which side to add.
    /// </summary>
    public class FrmFixs : Form
    {
        private IContainer components;
        public RadioButton rbtnPrefix;
        private RadioButton rbtnSuffix;
        private TextBox txtPrefix;
        private TextBox txtSuffix;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Null until OK is pressed and the checks pass.
        /// </summary>
        public FixsInfo FixsInfo { get; private set; }

        public FrmFixs()
        {
            InitializeComponent();
        }

        private void FrmFixs_Load(object sender, EventArgs e)
        {
            FixsInfo info = ConfigLord.GetFixsInfo();
            txtPrefix.Text = info.Prefix;
            txtSuffix.Text = info.Suffix;
            // The prefix side is always selected on load, whatever was chosen before; the side is
            // not taken from the stored settings.
            rbtnPrefix.Checked = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the chosen side's box must be filled. With the suffix chosen, an empty prefix
            // box is accepted and still saved as it is. The warning is pointed at the empty box,
            // and the dialog stays open.
            TextBox text = rbtnPrefix.Checked ? txtPrefix : txtSuffix;
            if (text.Text == "")
            {
                CommonUtils.ShowWarning(text, (rbtnPrefix.Checked ? "前缀" : "后缀") + "不能为空。");
                return;
            }
            FixsInfo info = new FixsInfo();
            info.Prefix = txtPrefix.Text;
            info.Suffix = txtSuffix.Text;
            ConfigLord.SaveConfigInfo(info, ConfigType.FixsInfo);
            FixsInfo = info;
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
            this.rbtnPrefix = new RadioButton();
            this.rbtnSuffix = new RadioButton();
            this.txtPrefix = new TextBox();
            this.txtSuffix = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rbtnPrefix.AutoSize = true;
            this.rbtnPrefix.Location = new Point(20, 22);
            this.rbtnPrefix.Name = "rbtnPrefix";
            this.rbtnPrefix.Text = "前缀";
            this.txtPrefix.Location = new Point(100, 20);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new Size(300, 23);
            this.rbtnSuffix.AutoSize = true;
            this.rbtnSuffix.Location = new Point(20, 58);
            this.rbtnSuffix.Name = "rbtnSuffix";
            this.rbtnSuffix.Text = "后缀";
            this.txtSuffix.Location = new Point(100, 56);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new Size(300, 23);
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
            this.Controls.AddRange(new Control[] { this.rbtnPrefix, this.txtPrefix, this.rbtnSuffix, this.txtSuffix, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFixs";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "前缀后缀";
            this.Load += new EventHandler(this.FrmFixs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
