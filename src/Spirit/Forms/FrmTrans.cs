/*
 * Fills the source list with every language and the target list with all but the first. On start,
 * it checks the translator's credentials and sends each row's current preview name, without its
 * extension, to Translate. Rows are handled one after another on the UI thread with the progress
 * bar stepped per row, and the dialog closes with OK when the loop ends.
 */
using Spirit.Baidu;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Spirit.Forms
{
    /// <summary>
    /// Translates the name part of every preview through BaiduTranslator; the extension is kept
    /// and a row whose request fails shows the error in State.
    /// </summary>
    public class FrmTrans : Form
    {
        /// <summary>
        /// The two arrays are parallel: an index into one names the same language in the other.
        /// </summary>
        private static readonly string[] languageNames = { "自动检测", "中文", "英语", "日语" };
        private static readonly string[] languageCodes = { "auto", "zh", "en", "jp" };
        private IContainer components;
        private readonly DataTable _dataTable;
        private Label label1;
        private Label label2;
        private ComboBox cbFrom;
        private ComboBox cbTo;
        private ProgressBar progressBar1;
        private Button btnStart;

        public FrmTrans(DataTable dataTable)
        {
            InitializeComponent();
            _dataTable = dataTable;
            cbFrom.Items.AddRange(languageNames);
            cbFrom.SelectedIndex = 0;
            // The target cannot be "auto".
            for (int i = 1; i < languageNames.Length; i++)
            {
                cbTo.Items.Add(languageNames[i]);
            }
            cbTo.SelectedIndex = 1;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            BaiduTranslator translator = new BaiduTranslator();
            if (translator.AppId.Trim() == "" || translator.SecretKey.Trim() == "")
            {
                MessageBox.Show("请先在 Spirit.exe.config 的 appSettings 中填写 BaiduAppId 和 BaiduSecretKey。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string from = languageCodes[cbFrom.SelectedIndex];
            // cbTo lacks the first entry, so its index is shifted by one: target index 0 maps to
            // languageCodes[1], "zh", and the default index 1 maps to "en".
            string to = languageCodes[cbTo.SelectedIndex + 1];
            // The button stays disabled because the form closes once the loop ends.
            btnStart.Enabled = false;
            progressBar1.Maximum = _dataTable.Rows.Count;
            try
            {
                Cursor = Cursors.WaitCursor;
                foreach (DataRow row in _dataTable.Rows)
                {
                    string fileName = (string)row["NewFileName"];
                    try
                    {
                        // For "a.b.txt" the name part sent is "a.b", and ".txt" is added back
                        // below.
                        string title = translator.Translate(Path.GetFileNameWithoutExtension(fileName), from, to);
                        row["NewFileName"] = title + Path.GetExtension(fileName);
                        // Success clears an error left in State by an earlier run.
                        row["State"] = "";
                    }
                    catch (Exception ex)
                    {
                        // A failed row keeps its previous NewFileName.
                        row["State"] = ex.Message;
                    }
                    progressBar1.Value++;
                    progressBar1.Refresh();
                }
            }
            finally
            {
                Cursor = Cursors.Default;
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.cbFrom = new ComboBox();
            this.cbTo = new ComboBox();
            this.progressBar1 = new ProgressBar();
            this.btnStart = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 24);
            this.label1.Text = "源语言";
            this.cbFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFrom.Location = new Point(80, 20);
            this.cbFrom.Name = "cbFrom";
            this.cbFrom.Size = new Size(120, 23);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(220, 24);
            this.label2.Text = "目标语言";
            this.cbTo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTo.Location = new Point(290, 20);
            this.cbTo.Name = "cbTo";
            this.cbTo.Size = new Size(120, 23);
            this.progressBar1.Location = new Point(20, 62);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(390, 23);
            this.btnStart.Location = new Point(420, 60);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(75, 28);
            this.btnStart.Text = "开始";
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.ClientSize = new Size(515, 106);
            this.Controls.AddRange(new Control[] { this.label1, this.cbFrom, this.label2, this.cbTo, this.progressBar1, this.btnStart });
            this.Font = new Font("宋体", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTrans";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "自动翻译";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
