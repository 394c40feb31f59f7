/*
 * Lets the user pick one of six reorder modes with radio buttons. On OK it calls Exchange.Change
 * on the DataTable given to the constructor, then closes with DialogResult.OK. The dialog returns
 * no value of its own: whatever that call does to the passed table is the outcome. Cancel never
 * makes the call.
 */
using PriroTor.Utils;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Dialog that picks an ExchangeType and hands the list to Exchange.Change.
    /// </summary>
    public class FrmExchange : Form
    {
        private IContainer components;
        private readonly DataTable _dataTable;
        private RadioButton rbtnChineseAndNum;
        private RadioButton rbtnNumAndChinese;
        private RadioButton rbtnChineseAndLetter;
        private RadioButton rbtnLetterAndChinese;
        private RadioButton rbtnNumAndLeter;
        private RadioButton rbtnLeterAndNum;
        private Button btnOK;
        private Button btnCancel;

        public FrmExchange(DataTable dataTable)
        {
            InitializeComponent();
            _dataTable = dataTable;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Starts at ChineseAndNum, which is also the button checked in the designer, so the
            // chain below needs no branch for it. The six buttons share one container, so only one
            // can be checked at a time.
            ExchangeType type = ExchangeType.ChineseAndNum;
            if (rbtnNumAndChinese.Checked)
            {
                type = ExchangeType.NumAndChinese;
            }
            else if (rbtnChineseAndLetter.Checked)
            {
                type = ExchangeType.ChineseAndLetter;
            }
            else if (rbtnLetterAndChinese.Checked)
            {
                type = ExchangeType.LetterAndChinese;
            }
            else if (rbtnNumAndLeter.Checked)
            {
                type = ExchangeType.NumAndLeter;
            }
            else if (rbtnLeterAndNum.Checked)
            {
                type = ExchangeType.LeterAndNum;
            }
            Exchange.Change(_dataTable, type);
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
            this.rbtnChineseAndNum = new RadioButton();
            this.rbtnNumAndChinese = new RadioButton();
            this.rbtnChineseAndLetter = new RadioButton();
            this.rbtnLetterAndChinese = new RadioButton();
            this.rbtnNumAndLeter = new RadioButton();
            this.rbtnLeterAndNum = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rbtnChineseAndNum.AutoSize = true;
            this.rbtnChineseAndNum.Checked = true;
            this.rbtnChineseAndNum.Location = new Point(30, 20);
            this.rbtnChineseAndNum.Name = "rbtnChineseAndNum";
            this.rbtnChineseAndNum.Text = "汉字+数字";
            this.rbtnNumAndChinese.AutoSize = true;
            this.rbtnNumAndChinese.Location = new Point(170, 20);
            this.rbtnNumAndChinese.Name = "rbtnNumAndChinese";
            this.rbtnNumAndChinese.Text = "数字+汉字";
            this.rbtnChineseAndLetter.AutoSize = true;
            this.rbtnChineseAndLetter.Location = new Point(30, 54);
            this.rbtnChineseAndLetter.Name = "rbtnChineseAndLetter";
            this.rbtnChineseAndLetter.Text = "汉字+字母";
            this.rbtnLetterAndChinese.AutoSize = true;
            this.rbtnLetterAndChinese.Location = new Point(170, 54);
            this.rbtnLetterAndChinese.Name = "rbtnLetterAndChinese";
            this.rbtnLetterAndChinese.Text = "字母+汉字";
            this.rbtnNumAndLeter.AutoSize = true;
            this.rbtnNumAndLeter.Location = new Point(30, 88);
            this.rbtnNumAndLeter.Name = "rbtnNumAndLeter";
            this.rbtnNumAndLeter.Text = "数字+字母";
            this.rbtnLeterAndNum.AutoSize = true;
            this.rbtnLeterAndNum.Location = new Point(170, 88);
            this.rbtnLeterAndNum.Name = "rbtnLeterAndNum";
            this.rbtnLeterAndNum.Text = "字母+数字";
            this.btnOK.Location = new Point(144, 126);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(225, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(320, 168);
            this.Controls.AddRange(new Control[] { this.rbtnChineseAndNum, this.rbtnNumAndChinese, this.rbtnChineseAndLetter, this.rbtnLetterAndChinese, this.rbtnNumAndLeter, this.rbtnLeterAndNum, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExchange";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "汉字、数字、字母对调重排";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
