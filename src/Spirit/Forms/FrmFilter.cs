/*
 * Fills a checked list with each distinct extension from the table's FileName column. On OK it
 * copies the ticked entries into Extentions in list order, which is the order the rows first
 * showed each extension.
 */
using PriroTor.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Dialog listing the distinct extensions of the rows' names, as Path.GetExtension gives them,
    /// all checked at first; FrmMain keeps the rows whose extension stays checked.
    /// </summary>
    public class FrmFilter : Form
    {
        private IContainer components;
        private CheckedListBox clbExtentions;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The checked extensions; null until OK is pressed with at least one checked.
        /// </summary>
        public List<string> Extentions { get; private set; }

        public FrmFilter(DataTable dataTable)
        {
            InitializeComponent();
            foreach (DataRow row in dataTable.Rows)
            {
                // A name without an extension gives an empty string, which becomes its own entry.
                // Items.Contains compares with Equals, so ".TXT" and ".txt" stay separate entries.
                string ext = Path.GetExtension((string)row["FileName"]);
                if (!clbExtentions.Items.Contains(ext))
                {
                    clbExtentions.Items.Add(ext, true);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (clbExtentions.CheckedItems.Count == 0)
            {
                CommonUtils.ShowWarning(clbExtentions, "请至少选择一种扩展名。");
                return;
            }
            Extentions = new List<string>();
            // CheckedItems holds the same strings added in the constructor, so the cast back to
            // string gives exactly those values.
            foreach (object item in clbExtentions.CheckedItems)
            {
                Extentions.Add((string)item);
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
            this.clbExtentions = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.clbExtentions.CheckOnClick = true;
            this.clbExtentions.Location = new Point(20, 20);
            this.clbExtentions.Name = "clbExtentions";
            this.clbExtentions.Size = new Size(280, 240);
            this.btnOK.Location = new Point(144, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(225, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(320, 314);
            this.Controls.AddRange(new Control[] { this.clbExtentions, this.btnOK, this.btnCancel });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文件过滤";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
