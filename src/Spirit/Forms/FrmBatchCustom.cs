/*
 * Edits the NewFileName column of a DataTable shared with the caller and touches no files. OK
 * first ends any open cell edit and demands at least one non-empty find cell, then rewrites each
 * table row's preview through all rules in grid order. Cancel returns without changing the table.
 */
using PriroTor.Utils;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Dialog with a grid of find/replace rules applied in order, as plain text, to the name part
    /// of every preview; an empty replacement deletes the found text.
    /// </summary>
    public class FrmBatchCustom : Form
    {
        private IContainer components;
        private readonly DataTable _dataTable;
        private DataGridView dgvRules;
        private DataGridViewTextBoxColumn colFind;
        private DataGridViewTextBoxColumn colReplace;
        private Button btnOK;
        private Button btnCancel;

        public FrmBatchCustom(DataTable dataTable)
        {
            InitializeComponent();
            _dataTable = dataTable;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell being typed in, so its text counts in the checks below.
            dgvRules.EndEdit();
            bool hasRule = false;
            foreach (DataGridViewRow rule in dgvRules.Rows)
            {
                // Convert.ToString turns a null cell, as in the grid's blank new row, into "", so
                // such rows never count.
                hasRule |= Convert.ToString(rule.Cells[0].Value) != "";
            }
            if (!hasRule)
            {
                CommonUtils.ShowWarning(dgvRules, "请至少输入一条查找内容。");
                return;
            }
            foreach (DataRow row in _dataTable.Rows)
            {
                string fileName = (string)row["NewFileName"];
                string title = Path.GetFileNameWithoutExtension(fileName);
                foreach (DataGridViewRow rule in dgvRules.Rows)
                {
                    string find = Convert.ToString(rule.Cells[0].Value);
                    if (find != "")
                    {
                        // Ordinal, case-sensitive Replace, and each rule sees the result of the
                        // ones before: a→b then b→c turns "ab" into "cc".
                        title = title.Replace(find, Convert.ToString(rule.Cells[1].Value));
                    }
                }
                // The extension is taken from the name before the rules, so they never change it;
                // "a.b.txt" has title "a.b" and extension ".txt".
                row["NewFileName"] = title + Path.GetExtension(fileName);
            }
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
            this.dgvRules = new DataGridView();
            this.colFind = new DataGridViewTextBoxColumn();
            this.colReplace = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.dgvRules)).BeginInit();
            this.SuspendLayout();
            this.colFind.HeaderText = "查找内容";
            this.colFind.Name = "colFind";
            this.colFind.Width = 200;
            this.colReplace.HeaderText = "替换为";
            this.colReplace.Name = "colReplace";
            this.colReplace.Width = 200;
            this.dgvRules.Columns.AddRange(new DataGridViewColumn[] { this.colFind, this.colReplace });
            this.dgvRules.Location = new Point(20, 20);
            this.dgvRules.Name = "dgvRules";
            this.dgvRules.Size = new Size(480, 300);
            this.btnOK.Location = new Point(344, 334);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(425, 334);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(520, 376);
            this.Controls.AddRange(new Control[] { this.dgvRules, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBatchCustom";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量自定义删除替换";
            ((ISupportInitialize)(this.dgvRules)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
