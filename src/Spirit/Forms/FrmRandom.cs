/*
 * Edits the random-name settings in a modal dialog. On load, setControlsValue reads the stored
 * RandomInfo from ConfigLord and copies it into the checkboxes, the text boxes and one of six
 * style radio buttons. btnOK_Click checks the length range and the character options, builds a new
 * RandomInfo, saves it through ConfigLord and sets DialogResult to OK, which closes the dialog.
 * The two CheckedChanged handlers keep each text box enabled only while its option is selected,
 * and callers read the RandomInfo property after an OK result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PriroTor.Utils;
using PriroTor.Model;
using PriroTor.Setting;

namespace Spirit.Forms
{
	public class FrmRandom : Form
	{

		/// <summary>
		/// Null until btnOK_Click builds it; each OK click that passes the length checks replaces
		/// it with a new instance.
		/// </summary>
		private RandomInfo _randomInfo;
		private IContainer components;
		private Panel panel1;
		private Button btnCancel;
		private Button btnOK;
		private GroupBox groupBox1;
		private CheckBox chbChinese;
		private CheckBox chbUpperCase;
		private CheckBox chbLowerCase;
		private CheckBox chbNumber;
		private Label label2;
		private TextBox txtCount;
		private Label label1;
		private Label label3;
		private TextBox txtDefined;
		private CheckBox chbCustom;
		private GroupBox groupBox2;
		private Label label8;
		public RadioButton rRandom;
		private Label label9;
		public TextBox txtPattern;
		public RadioButton rPattern;
		private Label label4;
		public TextBox txtRandomAndNewName;
		private Label label5;
		private Label label6;
		private Label label7;
		public TextBox txtNewNameAndRandom;
		public RadioButton rRandomAndNewName;
		public RadioButton rOldNameAndRandom;
		public RadioButton rRandomAndOldName;
		public RadioButton rNewNameAndRandom;

		/// <summary>
		/// Read this after ShowDialog returns OK to get the values that were just saved.
		/// </summary>
		public RandomInfo RandomInfo
		{
			get{ return _randomInfo; }
		}

		public FrmRandom()
		{
			InitializeComponent();
		}

		private void FrmRandom_Load(object sender, EventArgs e)
		{
			this.setControlsValue();
		}

		/// <summary>
		/// 给控件赋值
		/// </summary>
		public void setControlsValue()
		{
			RandomInfo ri = ConfigLord.GetRandomInfo();
			this.chbUpperCase.Checked = ri.UpperCase;
			this.chbLowerCase.Checked = ri.LowerCase;
			this.chbNumber.Checked = ri.Number;
			this.chbChinese.Checked = ri.Chinese;
			this.chbCustom.Checked= ri.Custom;
			this.txtDefined.Text= ri.Defined;
			this.txtDefined.Enabled= ri.Custom;
			this.txtNewNameAndRandom.Text = ri.NewNameAndRandom;
			this.txtRandomAndNewName.Text = ri.RandomAndNewName;
			this.txtPattern.Text = ri.Pattern;

			// Shows the range as one number when min equals max or min is 0, and as "min-max"
			// otherwise; for example 0 and 5 show "5", and 3 and 10 show "3-10", which is the same
			// text format btnOK_Click parses.
			if( ri.Maximum==ri.Minimun )
			{	 this.txtCount.Text = ri.Maximum.ToString(); }
			else if( ri.Minimun==0 )
			{	 this.txtCount.Text = ri.Maximum.ToString();	}
			else
			{  this.txtCount.Text = ri.Minimun.ToString()+"-"+ ri.Maximum.ToString(); }

			// No radio button is set checked in the designer, so a NameStyle outside these six
			// cases leaves all of them unchecked.
			switch( ri.NameStyle )
			{
				case RandomStyle.Random:
						this.rRandom.Checked = true;
					break;
				case RandomStyle.NewNameAndRandom:
						this.rNewNameAndRandom.Checked = true;
					break;
				case RandomStyle.RandomAndNewName:
						this.rRandomAndNewName.Checked = true;
						break;
				case RandomStyle.OldNameAndRandom:
						this.rOldNameAndRandom.Checked = true;
						break;
				case RandomStyle.RandomAndOldName:
						this.rRandomAndOldName.Checked = true;
						break;
				case RandomStyle.Pattern:
						this.rPattern.Checked = true;
						break;
			}

			// Repeats what NameStyle_CheckedChanged does, so the enabled state is also right when
			// no radio button changed state.
			txtNewNameAndRandom.Enabled = this.rNewNameAndRandom.Checked;
			txtRandomAndNewName.Enabled = this.rRandomAndNewName.Checked;
			txtPattern.Enabled = this.rPattern.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string errorMessage = "文件名称字符长度范围数据不正确。\r\n正确格式例如：1-10 或 5，最大长度250。\r\n请输入正确的数值。"; 
		
			string randomCount = this.txtCount.Text.Trim();
			if( randomCount=="" )
			{
				MessageBox.Show("文件名称字符长度范围不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Because empty entries are removed, "5", "-5" and "5-" each give one part, while
			// "1-10" gives two.
			string[] spitCount = randomCount.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
			int randomCount_Minimun=0;
			int randomCount_Maximun=0;

			// A single value sets only the maximum and leaves the minimum at 0; for example "5"
			// gives 0 and 5. The accepted range is 1 to 250.
			if( spitCount.Length==1 )
			{
				if( !int.TryParse(spitCount[0], out randomCount_Maximun)  || randomCount_Maximun<=0 || randomCount_Maximun>250  )
				{
					MessageBox.Show(errorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.txtCount.SelectAll();
					this.txtCount.Focus();
					return;
				}
			}
			else if( spitCount.Length==2 )
			{
				if( !int.TryParse(spitCount[0], out randomCount_Minimun) || randomCount_Minimun<=0 || randomCount_Minimun>250 )
				{
					MessageBox.Show(errorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.txtCount.SelectAll();
					this.txtCount.Focus();
					return;
				}

				if( !int.TryParse(spitCount[1], out randomCount_Maximun)  || randomCount_Maximun<=0 || randomCount_Maximun>250 )
				{
					MessageBox.Show(errorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.txtCount.SelectAll();
					this.txtCount.Focus();
					return;
				}


				// Equal bounds are rejected, so "5-5" fails and a single number must be typed
				// instead.
				if( randomCount_Minimun>=randomCount_Maximun )
				{
					MessageBox.Show("最小值不能大于等于最大值", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.txtCount.SelectAll();
					this.txtCount.Focus();
					return;
				}
			}
			else
			{
				// Reached when there are three or more parts, e.g. "1-2-3", or when the text is
				// only dashes.
				MessageBox.Show(errorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}		

			this._randomInfo = new RandomInfo();
			this._randomInfo.Minimun = randomCount_Minimun;
			this._randomInfo.Maximum = randomCount_Maximun;
			this._randomInfo.UpperCase = this.chbUpperCase.Checked;
			this._randomInfo.LowerCase = this.chbLowerCase.Checked;
			this._randomInfo.Chinese = this.chbChinese.Checked;
			this._randomInfo.Number = this.chbNumber.Checked;
			this._randomInfo.Custom = this.chbCustom.Checked;
			this._randomInfo.Defined= this.txtDefined.Text.Trim();
			
			// If no style radio is checked, NameStyle keeps whatever a new RandomInfo starts with.
			if( rRandom.Checked )
			{ this._randomInfo.NameStyle = RandomStyle.Random; }
			else if( this.rNewNameAndRandom.Checked )
			{ this._randomInfo.NameStyle = RandomStyle.NewNameAndRandom; }
			else if( this.rRandomAndNewName.Checked )
			{ this._randomInfo.NameStyle = RandomStyle.RandomAndNewName; }
			else if( rOldNameAndRandom.Checked )
			{ this._randomInfo.NameStyle = RandomStyle.OldNameAndRandom; }
			else if( this.rRandomAndOldName.Checked )
			{ this._randomInfo.NameStyle = RandomStyle.RandomAndOldName; }
			else if( this.rPattern.Checked )
			{ this._randomInfo.NameStyle = RandomStyle.Pattern; }

			_randomInfo.NewNameAndRandom = this.txtNewNameAndRandom.Text;
			_randomInfo.RandomAndNewName = this.txtRandomAndNewName.Text;
			_randomInfo.Pattern = this.txtPattern.Text;

			// With the custom option on, the custom text must be non-empty and must pass
			// CommonUtils.IsValidFileName.
			if( _randomInfo.Custom )
			{
				if( _randomInfo.Defined=="" )
				{
					MessageBox.Show("请输入文件名的自定义字符", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				else if( !CommonUtils.IsValidFileName(_randomInfo.Defined) )
				{
					MessageBox.Show("无效的自定义字符，请删除特殊字符。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			// At least one character source must be selected, otherwise there is nothing to draw
			// name characters from.
			if( !_randomInfo.UpperCase && !_randomInfo.LowerCase && !_randomInfo.Chinese && !_randomInfo.Number && !_randomInfo.Custom )
			{
				MessageBox.Show("字符选项至少要选一项", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			//保存信息到系统配置文件
			ConfigLord.SaveConfigInfo(_randomInfo, ConfigType.RandomInfo);

			// Setting DialogResult on a modal form closes it; each early return above leaves the
			// dialog open for correction.
			this.DialogResult = DialogResult.OK;
		}

		private void chbCustom_CheckedChanged(object sender, EventArgs e)
		{
			this.txtDefined.Enabled= this.chbCustom.Checked;
		}

		/// <summary>
		/// Shared by all six style radios; each text box is editable only while its style is the
		/// chosen one.
		/// </summary>
		private void NameStyle_CheckedChanged(object sender, EventArgs e)
		{
			this.txtNewNameAndRandom.Enabled = rNewNameAndRandom.Checked;
			this.txtRandomAndNewName.Enabled = rRandomAndNewName.Checked;
			this.txtPattern.Enabled = rPattern.Checked ;
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing && components!=null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.groupBox2 = new GroupBox();
			this.label8 = new Label();
			this.rRandom = new RadioButton();
			this.label9 = new Label();
			this.txtPattern = new TextBox();
			this.rPattern = new RadioButton();
			this.label4 = new Label();
			this.txtRandomAndNewName = new TextBox();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.txtNewNameAndRandom = new TextBox();
			this.rRandomAndNewName = new RadioButton();
			this.rOldNameAndRandom = new RadioButton();
			this.rRandomAndOldName = new RadioButton();
			this.rNewNameAndRandom = new RadioButton();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.groupBox1 = new GroupBox();
			this.txtDefined = new TextBox();
			this.chbCustom = new CheckBox();
			this.label3 = new Label();
			this.label2 = new Label();
			this.txtCount = new TextBox();
			this.label1 = new Label();
			this.chbUpperCase = new CheckBox();
			this.chbLowerCase = new CheckBox();
			this.chbNumber = new CheckBox();
			this.chbChinese = new CheckBox();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new Padding(12, 15, 12, 11);
			this.panel1.Size = new Size(584, 567);
			this.panel1.TabIndex = 40;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.rRandom);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.txtPattern);
			this.groupBox2.Controls.Add(this.rPattern);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.txtRandomAndNewName);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.txtNewNameAndRandom);
			this.groupBox2.Controls.Add(this.rRandomAndNewName);
			this.groupBox2.Controls.Add(this.rOldNameAndRandom);
			this.groupBox2.Controls.Add(this.rRandomAndOldName);
			this.groupBox2.Controls.Add(this.rNewNameAndRandom);
			this.groupBox2.Location = new Point(12, 266);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(557, 254);
			this.groupBox2.TabIndex = 48;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "文件名样式";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new Point(100, 29);
			this.label8.Name = "label8";
			this.label8.Size = new Size(63, 14);
			this.label8.TabIndex = 27;
			this.label8.Text = "随机名称";
			// 
			// rRandom
			// 
			this.rRandom.AutoSize = true;
			this.rRandom.Location = new Point(24, 28);
			this.rRandom.Margin = new Padding(3, 2, 3, 2);
			this.rRandom.Name = "rRandom";
			this.rRandom.Size = new Size(53, 18);
			this.rRandom.TabIndex = 26;
			this.rRandom.TabStop = true;
			this.rRandom.Text = "默认";
			this.rRandom.UseVisualStyleBackColor = true;
			this.rRandom.CheckedChanged += new EventHandler(this.NameStyle_CheckedChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.ForeColor = Color.Gray;
			this.label9.Location = new Point(101, 226);
			this.label9.Name = "label9";
			this.label9.Size = new Size(231, 14);
			this.label9.TabIndex = 25;
			this.label9.Text = "注：<%>代表原文件名，<#>随机名称";
			// 
			// txtPattern
			// 
			this.txtPattern.Location = new Point(100, 198);
			this.txtPattern.Margin = new Padding(3, 2, 3, 2);
			this.txtPattern.Name = "txtPattern";
			this.txtPattern.Size = new Size(325, 23);
			this.txtPattern.TabIndex = 22;
			this.txtPattern.Text = "<%><#>";
			// 
			// rPattern
			// 
			this.rPattern.AutoSize = true;
			this.rPattern.Location = new Point(24, 198);
			this.rPattern.Margin = new Padding(3, 2, 3, 2);
			this.rPattern.Name = "rPattern";
			this.rPattern.Size = new Size(67, 18);
			this.rPattern.TabIndex = 20;
			this.rPattern.TabStop = true;
			this.rPattern.Text = "自动义";
			this.rPattern.UseVisualStyleBackColor = true;
			this.rPattern.CheckedChanged += new EventHandler(this.NameStyle_CheckedChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(100, 166);
			this.label4.Name = "label4";
			this.label4.Size = new Size(140, 14);
			this.label4.TabIndex = 24;
			this.label4.Text = "随机名称 + 原文件名";
			// 
			// txtRandomAndNewName
			// 
			this.txtRandomAndNewName.Location = new Point(179, 94);
			this.txtRandomAndNewName.Margin = new Padding(3, 2, 3, 2);
			this.txtRandomAndNewName.Name = "txtRandomAndNewName";
			this.txtRandomAndNewName.Size = new Size(247, 23);
			this.txtRandomAndNewName.TabIndex = 16;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(100, 98);
			this.label5.Name = "label5";
			this.label5.Size = new Size(77, 14);
			this.label5.TabIndex = 23;
			this.label5.Text = "随机名称 +";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(100, 132);
			this.label6.Name = "label6";
			this.label6.Size = new Size(140, 14);
			this.label6.TabIndex = 21;
			this.label6.Text = "原文件名 + 随机名称";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(349, 63);
			this.label7.Name = "label7";
			this.label7.Size = new Size(77, 14);
			this.label7.TabIndex = 18;
			this.label7.Text = "+ 随机名称";
			// 
			// txtNewNameAndRandom
			// 
			this.txtNewNameAndRandom.Location = new Point(100, 59);
			this.txtNewNameAndRandom.Margin = new Padding(3, 2, 3, 2);
			this.txtNewNameAndRandom.Name = "txtNewNameAndRandom";
			this.txtNewNameAndRandom.Size = new Size(247, 23);
			this.txtNewNameAndRandom.TabIndex = 14;
			// 
			// rRandomAndNewName
			// 
			this.rRandomAndNewName.AutoSize = true;
			this.rRandomAndNewName.Location = new Point(24, 96);
			this.rRandomAndNewName.Margin = new Padding(3, 2, 3, 2);
			this.rRandomAndNewName.Name = "rRandomAndNewName";
			this.rRandomAndNewName.Size = new Size(67, 18);
			this.rRandomAndNewName.TabIndex = 15;
			this.rRandomAndNewName.TabStop = true;
			this.rRandomAndNewName.Text = "样式二";
			this.rRandomAndNewName.UseVisualStyleBackColor = true;
			this.rRandomAndNewName.CheckedChanged += new EventHandler(this.NameStyle_CheckedChanged);
			// 
			// rOldNameAndRandom
			// 
			this.rOldNameAndRandom.AutoSize = true;
			this.rOldNameAndRandom.Location = new Point(24, 130);
			this.rOldNameAndRandom.Margin = new Padding(3, 2, 3, 2);
			this.rOldNameAndRandom.Name = "rOldNameAndRandom";
			this.rOldNameAndRandom.Size = new Size(67, 18);
			this.rOldNameAndRandom.TabIndex = 17;
			this.rOldNameAndRandom.TabStop = true;
			this.rOldNameAndRandom.Text = "样式三";
			this.rOldNameAndRandom.UseVisualStyleBackColor = true;
			this.rOldNameAndRandom.CheckedChanged += new EventHandler(this.NameStyle_CheckedChanged);
			// 
			// rRandomAndOldName
			// 
			this.rRandomAndOldName.AutoSize = true;
			this.rRandomAndOldName.Location = new Point(24, 164);
			this.rRandomAndOldName.Margin = new Padding(3, 2, 3, 2);
			this.rRandomAndOldName.Name = "rRandomAndOldName";
			this.rRandomAndOldName.Size = new Size(67, 18);
			this.rRandomAndOldName.TabIndex = 19;
			this.rRandomAndOldName.TabStop = true;
			this.rRandomAndOldName.Text = "样式四";
			this.rRandomAndOldName.UseVisualStyleBackColor = true;
			this.rRandomAndOldName.CheckedChanged += new EventHandler(this.NameStyle_CheckedChanged);
			// 
			// rNewNameAndRandom
			// 
			this.rNewNameAndRandom.AutoSize = true;
			this.rNewNameAndRandom.Location = new Point(24, 62);
			this.rNewNameAndRandom.Margin = new Padding(3, 2, 3, 2);
			this.rNewNameAndRandom.Name = "rNewNameAndRandom";
			this.rNewNameAndRandom.Size = new Size(67, 18);
			this.rNewNameAndRandom.TabIndex = 13;
			this.rNewNameAndRandom.TabStop = true;
			this.rNewNameAndRandom.Text = "样式一";
			this.rNewNameAndRandom.UseVisualStyleBackColor = true;
			this.rNewNameAndRandom.CheckedChanged += new EventHandler(this.NameStyle_CheckedChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(492, 527);
			this.btnCancel.Margin = new Padding(5, 4, 5, 4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 28);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Location = new Point(407, 527);
			this.btnOK.Margin = new Padding(5, 4, 5, 4);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 28);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtDefined);
			this.groupBox1.Controls.Add(this.chbCustom);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtCount);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.chbUpperCase);
			this.groupBox1.Controls.Add(this.chbLowerCase);
			this.groupBox1.Controls.Add(this.chbNumber);
			this.groupBox1.Controls.Add(this.chbChinese);
			this.groupBox1.Dock = DockStyle.Top;
			this.groupBox1.Location = new Point(12, 15);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(560, 236);
			this.groupBox1.TabIndex = 47;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "随机名称";
			// 
			// txtDefined
			// 
			this.txtDefined.Location = new Point(271, 186);
			this.txtDefined.Name = "txtDefined";
			this.txtDefined.Size = new Size(270, 23);
			this.txtDefined.TabIndex = 9;
			// 
			// chbCustom
			// 
			this.chbCustom.AutoSize = true;
			this.chbCustom.Checked = true;
			this.chbCustom.CheckState = CheckState.Checked;
			this.chbCustom.Location = new Point(172, 189);
			this.chbCustom.Name = "chbCustom";
			this.chbCustom.Size = new Size(96, 18);
			this.chbCustom.TabIndex = 8;
			this.chbCustom.Text = "自定义字符";
			this.chbCustom.UseVisualStyleBackColor = true;
			this.chbCustom.CheckedChanged += new EventHandler(this.chbCustom_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new Font("宋体", 9f);
			this.label3.ForeColor = Color.Gray;
			this.label3.Location = new Point(293, 39);
			this.label3.Name = "label3";
			this.label3.Size = new Size(131, 12);
			this.label3.TabIndex = 7;
			this.label3.Text = "例如：\"1-10\" 或 \"5\"。";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(52, 82);
			this.label2.Name = "label2";
			this.label2.Size = new Size(119, 14);
			this.label2.TabIndex = 6;
			this.label2.Text = "随机名称字符选项";
			// 
			// txtCount
			// 
			this.txtCount.Location = new Point(172, 33);
			this.txtCount.Name = "txtCount";
			this.txtCount.Size = new Size(118, 23);
			this.txtCount.TabIndex = 0;
			this.txtCount.Text = "5";
			this.txtCount.TextAlign = HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(24, 36);
			this.label1.Name = "label1";
			this.label1.Size = new Size(147, 14);
			this.label1.TabIndex = 4;
			this.label1.Text = "随机名称字符长度范围";
			// 
			// chbUpperCase
			// 
			this.chbUpperCase.AutoSize = true;
			this.chbUpperCase.Checked = true;
			this.chbUpperCase.CheckState = CheckState.Checked;
			this.chbUpperCase.Location = new Point(172, 108);
			this.chbUpperCase.Name = "chbUpperCase";
			this.chbUpperCase.Size = new Size(117, 18);
			this.chbUpperCase.TabIndex = 2;
			this.chbUpperCase.Text = "字母大写[A-Z]";
			this.chbUpperCase.UseVisualStyleBackColor = true;
			// 
			// chbLowerCase
			// 
			this.chbLowerCase.AutoSize = true;
			this.chbLowerCase.Checked = true;
			this.chbLowerCase.CheckState = CheckState.Checked;
			this.chbLowerCase.Location = new Point(172, 81);
			this.chbLowerCase.Name = "chbLowerCase";
			this.chbLowerCase.Size = new Size(117, 18);
			this.chbLowerCase.TabIndex = 1;
			this.chbLowerCase.Text = "字母小写[a-z]";
			this.chbLowerCase.UseVisualStyleBackColor = true;
			// 
			// chbNumber
			// 
			this.chbNumber.AutoSize = true;
			this.chbNumber.Checked = true;
			this.chbNumber.CheckState = CheckState.Checked;
			this.chbNumber.Location = new Point(172, 135);
			this.chbNumber.Name = "chbNumber";
			this.chbNumber.Size = new Size(89, 18);
			this.chbNumber.TabIndex = 4;
			this.chbNumber.Text = "数字[0-9]";
			this.chbNumber.UseVisualStyleBackColor = true;
			// 
			// chbChinese
			// 
			this.chbChinese.AutoSize = true;
			this.chbChinese.Checked = true;
			this.chbChinese.CheckState = CheckState.Checked;
			this.chbChinese.Location = new Point(172, 162);
			this.chbChinese.Name = "chbChinese";
			this.chbChinese.Size = new Size(82, 18);
			this.chbChinese.TabIndex = 3;
			this.chbChinese.Text = "随机汉字";
			this.chbChinese.UseVisualStyleBackColor = true;
			// 
			// FrmRandom
			// 
			this.AutoScaleDimensions = new SizeF(7f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(584, 567);
			this.Controls.Add(this.panel1);
			this.Font = new Font("宋体", 10f);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmRandom";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "随机命名";
			this.Load += new EventHandler(this.FrmRandom_Load);
			this.panel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

	}
}
