/*
 * Shows the stored numbering settings, with one radio button per style. On OK it checks the three
 * number boxes, maps the checked radio button back to a NumStyle, then saves a new NumInfo through
 * ConfigLord and exposes it before closing with OK. Every text box is saved whatever style is
 * chosen, so unused texts come back on the next load. A failed number check returns and leaves the
 * dialog open.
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
    /// Dialog that shows the saved numbering settings and saves the new ones on OK.
    /// </summary>
    public class FrmNum : Form
    {
        private IContainer components;
        private RadioButton rbtnNewNameAndNum;
        private RadioButton rbtnNumAndNewName;
        private RadioButton rbtnNumAndOldName;
        private RadioButton rbtnOldNameAndNum;
        private RadioButton rbtnCustom;
        private TextBox txtNewNameAndNum;
        private TextBox txtNumAndNewName;
        private TextBox txtCustom;
        private Label labelHint;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txtStart;
        private TextBox txtIncrement;
        private TextBox txtBits;
        private TextBox txtAddition;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Null until OK is pressed and the checks pass; Start and Increment then have values.
        /// </summary>
        public NumInfo NumInfo { get; private set; }

        public FrmNum()
        {
            InitializeComponent();
        }

        private void FrmNum_Load(object sender, EventArgs e)
        {
            // Each radio button is set by comparing Style to its own value. If Style matches none
            // of the five, all five stay unchecked.
            NumInfo info = ConfigLord.GetNumInfo();
            rbtnNewNameAndNum.Checked = info.Style == NumStyle.NewNameAndNum;
            rbtnNumAndNewName.Checked = info.Style == NumStyle.NumAndNewName;
            rbtnNumAndOldName.Checked = info.Style == NumStyle.NumAndOldName;
            rbtnOldNameAndNum.Checked = info.Style == NumStyle.OldNameAndNum;
            rbtnCustom.Checked = info.Style == NumStyle.Custom;
            txtNewNameAndNum.Text = info.NewNameAndNum;
            txtNumAndNewName.Text = info.NumAndNewName;
            txtCustom.Text = info.Custom;
            txtStart.Text = info.Start.ToString();
            txtIncrement.Text = info.Increment.ToString();
            txtBits.Text = info.Bits.ToString();
            txtAddition.Text = info.Addition;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int? start;
            int? increment;
            int? bits;
            // Start and increment get int.MinValue as the second argument and true as the third,
            // while bits gets 1 and false. The || stops at the first box that fails, so later
            // boxes are not read on that click.
            if (!CommonUtils.TryGetInt(txtStart, int.MinValue, true, "起始编号", out start)
                || !CommonUtils.TryGetInt(txtIncrement, int.MinValue, true, "编号增量", out increment)
                || !CommonUtils.TryGetInt(txtBits, 1, false, "编号位数", out bits))
            {
                return;
            }
            NumInfo info = new NumInfo();
            // rbtnNewNameAndNum has no branch. When it is checked, or when none is checked, Style
            // keeps the value that new NumInfo() gave it.
            if (rbtnNumAndNewName.Checked)
            {
                info.Style = NumStyle.NumAndNewName;
            }
            else if (rbtnNumAndOldName.Checked)
            {
                info.Style = NumStyle.NumAndOldName;
            }
            else if (rbtnOldNameAndNum.Checked)
            {
                info.Style = NumStyle.OldNameAndNum;
            }
            else if (rbtnCustom.Checked)
            {
                info.Style = NumStyle.Custom;
            }
            info.NewNameAndNum = txtNewNameAndNum.Text;
            info.NumAndNewName = txtNumAndNewName.Text;
            info.Custom = txtCustom.Text;
            info.Start = start;
            info.Increment = increment;
            info.Bits = bits;
            info.Addition = txtAddition.Text;
            ConfigLord.SaveConfigInfo(info, ConfigType.NumInfo);
            NumInfo = info;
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
            this.rbtnNewNameAndNum = new RadioButton();
            this.rbtnNumAndNewName = new RadioButton();
            this.rbtnNumAndOldName = new RadioButton();
            this.rbtnOldNameAndNum = new RadioButton();
            this.rbtnCustom = new RadioButton();
            this.txtNewNameAndNum = new TextBox();
            this.txtNumAndNewName = new TextBox();
            this.txtCustom = new TextBox();
            this.labelHint = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtStart = new TextBox();
            this.txtIncrement = new TextBox();
            this.txtBits = new TextBox();
            this.txtAddition = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rbtnNewNameAndNum.AutoSize = true;
            this.rbtnNewNameAndNum.Location = new Point(20, 20);
            this.rbtnNewNameAndNum.Name = "rbtnNewNameAndNum";
            this.rbtnNewNameAndNum.Text = "新名称+编号";
            this.txtNewNameAndNum.Location = new Point(150, 18);
            this.txtNewNameAndNum.Name = "txtNewNameAndNum";
            this.txtNewNameAndNum.Size = new Size(250, 23);
            this.rbtnNumAndNewName.AutoSize = true;
            this.rbtnNumAndNewName.Location = new Point(20, 52);
            this.rbtnNumAndNewName.Name = "rbtnNumAndNewName";
            this.rbtnNumAndNewName.Text = "编号+新名称";
            this.txtNumAndNewName.Location = new Point(150, 50);
            this.txtNumAndNewName.Name = "txtNumAndNewName";
            this.txtNumAndNewName.Size = new Size(250, 23);
            this.rbtnNumAndOldName.AutoSize = true;
            this.rbtnNumAndOldName.Location = new Point(20, 84);
            this.rbtnNumAndOldName.Name = "rbtnNumAndOldName";
            this.rbtnNumAndOldName.Text = "编号+原名称";
            this.rbtnOldNameAndNum.AutoSize = true;
            this.rbtnOldNameAndNum.Location = new Point(150, 84);
            this.rbtnOldNameAndNum.Name = "rbtnOldNameAndNum";
            this.rbtnOldNameAndNum.Text = "原名称+编号";
            this.rbtnCustom.AutoSize = true;
            this.rbtnCustom.Location = new Point(20, 116);
            this.rbtnCustom.Name = "rbtnCustom";
            this.rbtnCustom.Text = "自定义";
            this.txtCustom.Location = new Point(150, 114);
            this.txtCustom.Name = "txtCustom";
            this.txtCustom.Size = new Size(250, 23);
            this.labelHint.AutoSize = true;
            this.labelHint.Location = new Point(150, 142);
            this.labelHint.Text = "<self> 表示原名称，<#> 表示编号";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 176);
            this.label1.Text = "起始编号";
            this.txtStart.Location = new Point(90, 172);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new Size(60, 23);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(210, 176);
            this.label2.Text = "编号增量";
            this.txtIncrement.Location = new Point(280, 172);
            this.txtIncrement.Name = "txtIncrement";
            this.txtIncrement.Size = new Size(60, 23);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 210);
            this.label3.Text = "编号位数";
            this.txtBits.Location = new Point(90, 206);
            this.txtBits.Name = "txtBits";
            this.txtBits.Size = new Size(60, 23);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(210, 210);
            this.label4.Text = "补位字符";
            this.txtAddition.Location = new Point(280, 206);
            this.txtAddition.Name = "txtAddition";
            this.txtAddition.Size = new Size(60, 23);
            this.btnOK.Location = new Point(244, 246);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(325, 246);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(420, 288);
            this.Controls.AddRange(new Control[] { this.rbtnNewNameAndNum, this.txtNewNameAndNum, this.rbtnNumAndNewName, this.txtNumAndNewName, this.rbtnNumAndOldName, this.rbtnOldNameAndNum, this.rbtnCustom, this.txtCustom, this.labelHint, this.label1, this.txtStart, this.label2, this.txtIncrement, this.label3, this.txtBits, this.label4, this.txtAddition, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNum";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "数字编号";
            this.Load += new EventHandler(this.FrmNum_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
