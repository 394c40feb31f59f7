namespace Spirit
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuNamesCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuStartBachRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuExportNames = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuNameWithExtension = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuNameWithoutExtension = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuPathAndNameWithExtension = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuPathAndNameWithoutExtension = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.mHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelp_HomePage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mFile_ImportList = new System.Windows.Forms.ToolStripMenuItem();
            this.mFile_ExportList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mFile_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_QuickDel = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_QuickDel_Space = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_QuickDel_Number = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_QuickDel_Chinese = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_QuickDel_Letters = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_QuickDel_Letters_LowerCase = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_QuickDel_Letters_UpperCase = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_QuickDel_Letters_All = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_Del = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_BatchCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_Exchange = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_BatchFileDate = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_FirstUpper = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_FirstLower = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_GetMd5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_Foldler = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_Backup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mTool_BatchFolders = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_BatchFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.文件按文件夹名称重命名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_ToTraditional = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_ToSimple = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_Translate = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_ImgGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_FileGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_FileGroup_Move = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_FoldersUpper = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_FoldersAddFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_AutoName = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_FileNameToFolderName = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_FolderNameToFileName = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_MD5File = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnOpenFiles = new System.Windows.Forms.ToolStripButton();
            this.btnOpenDirectory = new System.Windows.Forms.ToolStripButton();
            this.btnOpenDirectoryNesting = new System.Windows.Forms.ToolStripButton();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.btnFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.btnReplace = new System.Windows.Forms.ToolStripButton();
            this.btnInsert = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnNum = new System.Windows.Forms.ToolStripButton();
            this.btnFixs = new System.Windows.Forms.ToolStripButton();
            this.btnExtension = new System.Windows.Forms.ToolStripButton();
            this.btnCase = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRandom = new System.Windows.Forms.ToolStripButton();
            this.btnCrazy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.btnRestore = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnNamesCheck = new System.Windows.Forms.ToolStripButton();
            this.btnStartBatchRename = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnNameWithExtension = new System.Windows.Forms.ToolStripMenuItem();
            this.btnNameWithoutExtension = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPathAndNameWithExtension = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPathAndNameWithoutExtension = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.timerUpgrade = new System.Windows.Forms.Timer(this.components);
            this.lvFiles = new System.Windows.Forms.ListView();
            this.pMain = new System.Windows.Forms.Panel();
            this.btnDonate = new System.Windows.Forms.ToolStripButton();
            this.cMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.pMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cMenu
            // 
            this.cMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuEdit,
            this.toolStripMenuItem1,
            this.cMenuFilter,
            this.cMenuDelete,
            this.cMenuClear,
            this.cMenuRestore,
            this.toolStripMenuItem3,
            this.cMenuNamesCheck,
            this.cMenuStartBachRename,
            this.toolStripMenuItem2,
            this.cMenuImport,
            this.cMenuExportNames,
            this.toolStripMenuItem4,
            this.cMenuOpenFolder});
            this.cMenu.Name = "cMenu";
            this.cMenu.Size = new System.Drawing.Size(181, 248);
            this.cMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            // 
            // cMenuEdit
            // 
            this.cMenuEdit.Image = ((System.Drawing.Image)(resources.GetObject("cMenuEdit.Image")));
            this.cMenuEdit.Name = "cMenuEdit";
            this.cMenuEdit.Size = new System.Drawing.Size(180, 22);
            this.cMenuEdit.Text = "编辑(手动改名)(&E)...";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
            // 
            // cMenuFilter
            // 
            this.cMenuFilter.Image = ((System.Drawing.Image)(resources.GetObject("cMenuFilter.Image")));
            this.cMenuFilter.Name = "cMenuFilter";
            this.cMenuFilter.Size = new System.Drawing.Size(180, 22);
            this.cMenuFilter.Text = "文件过滤";
            // 
            // cMenuDelete
            // 
            this.cMenuDelete.Image = ((System.Drawing.Image)(resources.GetObject("cMenuDelete.Image")));
            this.cMenuDelete.Name = "cMenuDelete";
            this.cMenuDelete.Size = new System.Drawing.Size(180, 22);
            this.cMenuDelete.Text = "删除(移出列表)(&D)";
            // 
            // cMenuClear
            // 
            this.cMenuClear.Image = ((System.Drawing.Image)(resources.GetObject("cMenuClear.Image")));
            this.cMenuClear.Name = "cMenuClear";
            this.cMenuClear.Size = new System.Drawing.Size(180, 22);
            this.cMenuClear.Text = "清空列表(&C)";
            // 
            // cMenuRestore
            // 
            this.cMenuRestore.Name = "cMenuRestore";
            this.cMenuRestore.Size = new System.Drawing.Size(180, 22);
            this.cMenuRestore.Text = "恢复原名(&R)";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(177, 6);
            // 
            // cMenuNamesCheck
            // 
            this.cMenuNamesCheck.Name = "cMenuNamesCheck";
            this.cMenuNamesCheck.Size = new System.Drawing.Size(180, 22);
            this.cMenuNamesCheck.Text = "重名检查(&N)";
            // 
            // cMenuStartBachRename
            // 
            this.cMenuStartBachRename.Image = ((System.Drawing.Image)(resources.GetObject("cMenuStartBachRename.Image")));
            this.cMenuStartBachRename.Name = "cMenuStartBachRename";
            this.cMenuStartBachRename.Size = new System.Drawing.Size(180, 22);
            this.cMenuStartBachRename.Text = "执行修改(&B)";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(177, 6);
            // 
            // cMenuImport
            // 
            this.cMenuImport.Name = "cMenuImport";
            this.cMenuImport.Size = new System.Drawing.Size(180, 22);
            this.cMenuImport.Text = "导入名称(&I)...";
            // 
            // cMenuExportNames
            // 
            this.cMenuExportNames.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuNameWithExtension,
            this.cMenuNameWithoutExtension,
            this.cMenuPathAndNameWithExtension,
            this.cMenuPathAndNameWithoutExtension});
            this.cMenuExportNames.Name = "cMenuExportNames";
            this.cMenuExportNames.Size = new System.Drawing.Size(180, 22);
            this.cMenuExportNames.Text = "导出名称(&X)";
            // 
            // cMenuNameWithExtension
            // 
            this.cMenuNameWithExtension.Name = "cMenuNameWithExtension";
            this.cMenuNameWithExtension.Size = new System.Drawing.Size(277, 22);
            this.cMenuNameWithExtension.Text = "文件名称（含扩展名称）";
            // 
            // cMenuNameWithoutExtension
            // 
            this.cMenuNameWithoutExtension.Name = "cMenuNameWithoutExtension";
            this.cMenuNameWithoutExtension.Size = new System.Drawing.Size(277, 22);
            this.cMenuNameWithoutExtension.Text = "文件名称（无扩展名称）";
            // 
            // cMenuPathAndNameWithExtension
            // 
            this.cMenuPathAndNameWithExtension.Name = "cMenuPathAndNameWithExtension";
            this.cMenuPathAndNameWithExtension.Size = new System.Drawing.Size(277, 22);
            this.cMenuPathAndNameWithExtension.Text = "文件夹路径+文件名称（含扩展名称）";
            // 
            // cMenuPathAndNameWithoutExtension
            // 
            this.cMenuPathAndNameWithoutExtension.Name = "cMenuPathAndNameWithoutExtension";
            this.cMenuPathAndNameWithoutExtension.Size = new System.Drawing.Size(277, 22);
            this.cMenuPathAndNameWithoutExtension.Text = "文件夹路径+文件名称（无扩展名称）";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(177, 6);
            // 
            // cMenuOpenFolder
            // 
            this.cMenuOpenFolder.Image = ((System.Drawing.Image)(resources.GetObject("cMenuOpenFolder.Image")));
            this.cMenuOpenFolder.Name = "cMenuOpenFolder";
            this.cMenuOpenFolder.Size = new System.Drawing.Size(180, 22);
            this.cMenuOpenFolder.Text = "打开文件位置(&I)";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(840, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "软件定制开发请联系客服，微信：contact_demo  QQ：123456789";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMsg
            // 
            this.labelMsg.AutoSize = false;
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(140, 17);
            this.labelMsg.Text = "就绪";
            this.labelMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelMsg,
            this.toolStripStatusLabel1});
            this.statusStrip.Location = new System.Drawing.Point(0, 509);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(995, 22);
            this.statusStrip.TabIndex = 6;
            this.statusStrip.Text = "statusStrip1";
            // 
            // mHelp
            // 
            this.mHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mHelp_HomePage});
            this.mHelp.Name = "mHelp";
            this.mHelp.Size = new System.Drawing.Size(61, 21);
            this.mHelp.Text = "帮助(&H)";
            // 
            // mHelp_HomePage
            // 
            this.mHelp_HomePage.Name = "mHelp_HomePage";
            this.mHelp_HomePage.Size = new System.Drawing.Size(180, 22);
            this.mHelp_HomePage.Text = "官方网站";
            this.mHelp_HomePage.Click += new System.EventHandler(this.mHelp_HomePage_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.SystemColors.ControlLight;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFile,
            this.mEdit,
            this.mTool,
            this.mHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(995, 25);
            this.menuStrip.TabIndex = 4;
            this.menuStrip.Text = "menuStrip1";
            // 
            // mFile
            // 
            this.mFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFile_ImportList,
            this.mFile_ExportList,
            this.toolStripMenuItem5,
            this.mFile_Exit});
            this.mFile.Name = "mFile";
            this.mFile.Size = new System.Drawing.Size(58, 21);
            this.mFile.Text = "文件(&F)";
            // 
            // mFile_ImportList
            // 
            this.mFile_ImportList.Name = "mFile_ImportList";
            this.mFile_ImportList.Size = new System.Drawing.Size(133, 22);
            this.mFile_ImportList.Text = "导入列表...";
            this.mFile_ImportList.Click += new System.EventHandler(this.mFile_ImportList_Click);
            // 
            // mFile_ExportList
            // 
            this.mFile_ExportList.Name = "mFile_ExportList";
            this.mFile_ExportList.Size = new System.Drawing.Size(133, 22);
            this.mFile_ExportList.Text = "导出列表...";
            this.mFile_ExportList.Click += new System.EventHandler(this.mFile_ExportList_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(130, 6);
            // 
            // mFile_Exit
            // 
            this.mFile_Exit.Name = "mFile_Exit";
            this.mFile_Exit.Size = new System.Drawing.Size(133, 22);
            this.mFile_Exit.Text = "退出(&X)";
            this.mFile_Exit.Click += new System.EventHandler(this.mFile_Exit_Click);
            // 
            // mEdit
            // 
            this.mEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mEdit_QuickDel,
            this.mEdit_Del,
            this.mEdit_BatchCustom,
            this.mEdit_Exchange,
            this.mEdit_BatchFileDate,
            this.mEdit_FirstUpper,
            this.mEdit_FirstLower,
            this.mEdit_GetMd5});
            this.mEdit.Name = "mEdit";
            this.mEdit.Size = new System.Drawing.Size(59, 21);
            this.mEdit.Text = "编辑(&E)";
            this.mEdit.DropDownOpening += new System.EventHandler(this.mEdit_DropDownOpening);
            // 
            // mEdit_QuickDel
            // 
            this.mEdit_QuickDel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mEdit_QuickDel_Space,
            this.mEdit_QuickDel_Number,
            this.mEdit_QuickDel_Chinese,
            this.mEdit_QuickDel_Letters});
            this.mEdit_QuickDel.Name = "mEdit_QuickDel";
            this.mEdit_QuickDel.Size = new System.Drawing.Size(244, 22);
            this.mEdit_QuickDel.Text = "快速删除(&D)";
            // 
            // mEdit_QuickDel_Space
            // 
            this.mEdit_QuickDel_Space.Name = "mEdit_QuickDel_Space";
            this.mEdit_QuickDel_Space.Size = new System.Drawing.Size(118, 22);
            this.mEdit_QuickDel_Space.Text = "空格(&S)";
            this.mEdit_QuickDel_Space.Click += new System.EventHandler(this.mEdit_QuickDel_Space_Click);
            // 
            // mEdit_QuickDel_Number
            // 
            this.mEdit_QuickDel_Number.Name = "mEdit_QuickDel_Number";
            this.mEdit_QuickDel_Number.Size = new System.Drawing.Size(118, 22);
            this.mEdit_QuickDel_Number.Text = "数字(&N)";
            this.mEdit_QuickDel_Number.Click += new System.EventHandler(this.mEdit_QuickDel_Number_Click);
            // 
            // mEdit_QuickDel_Chinese
            // 
            this.mEdit_QuickDel_Chinese.Name = "mEdit_QuickDel_Chinese";
            this.mEdit_QuickDel_Chinese.Size = new System.Drawing.Size(118, 22);
            this.mEdit_QuickDel_Chinese.Text = "汉字(&C)";
            this.mEdit_QuickDel_Chinese.Click += new System.EventHandler(this.mEdit_QuickDel_Chinese_Click);
            // 
            // mEdit_QuickDel_Letters
            // 
            this.mEdit_QuickDel_Letters.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mEdit_QuickDel_Letters_LowerCase,
            this.mEdit_QuickDel_Letters_UpperCase,
            this.mEdit_QuickDel_Letters_All});
            this.mEdit_QuickDel_Letters.Name = "mEdit_QuickDel_Letters";
            this.mEdit_QuickDel_Letters.Size = new System.Drawing.Size(118, 22);
            this.mEdit_QuickDel_Letters.Text = "字母(&L)";
            // 
            // mEdit_QuickDel_Letters_LowerCase
            // 
            this.mEdit_QuickDel_Letters_LowerCase.Name = "mEdit_QuickDel_Letters_LowerCase";
            this.mEdit_QuickDel_Letters_LowerCase.Size = new System.Drawing.Size(165, 22);
            this.mEdit_QuickDel_Letters_LowerCase.Text = "小写英文字母(&L)";
            this.mEdit_QuickDel_Letters_LowerCase.Click += new System.EventHandler(this.mEdit_QuickDel_Letters_LowerCase_Click);
            // 
            // mEdit_QuickDel_Letters_UpperCase
            // 
            this.mEdit_QuickDel_Letters_UpperCase.Name = "mEdit_QuickDel_Letters_UpperCase";
            this.mEdit_QuickDel_Letters_UpperCase.Size = new System.Drawing.Size(165, 22);
            this.mEdit_QuickDel_Letters_UpperCase.Text = "大写英文字母(&U)";
            this.mEdit_QuickDel_Letters_UpperCase.Click += new System.EventHandler(this.mEdit_QuickDel_Letters_UpperCase_Click);
            // 
            // mEdit_QuickDel_Letters_All
            // 
            this.mEdit_QuickDel_Letters_All.Name = "mEdit_QuickDel_Letters_All";
            this.mEdit_QuickDel_Letters_All.Size = new System.Drawing.Size(165, 22);
            this.mEdit_QuickDel_Letters_All.Text = "全部英文字母(&A)";
            this.mEdit_QuickDel_Letters_All.Click += new System.EventHandler(this.mEdit_QuickDel_Letters_All_Click);
            // 
            // mEdit_Del
            // 
            this.mEdit_Del.Name = "mEdit_Del";
            this.mEdit_Del.Size = new System.Drawing.Size(244, 22);
            this.mEdit_Del.Text = "在指定字符前面或后面删除字符";
            this.mEdit_Del.Click += new System.EventHandler(this.mEdit_Del_Click);
            // 
            // mEdit_BatchCustom
            // 
            this.mEdit_BatchCustom.Name = "mEdit_BatchCustom";
            this.mEdit_BatchCustom.Size = new System.Drawing.Size(244, 22);
            this.mEdit_BatchCustom.Text = "批量自定义删除替换(&B)...";
            this.mEdit_BatchCustom.Click += new System.EventHandler(this.mEdit_BatchCustom_Click);
            // 
            // mEdit_Exchange
            // 
            this.mEdit_Exchange.Name = "mEdit_Exchange";
            this.mEdit_Exchange.Size = new System.Drawing.Size(244, 22);
            this.mEdit_Exchange.Text = "汉字、数字、字母对调重排...";
            this.mEdit_Exchange.Click += new System.EventHandler(this.mEdit_Exchange_Click);
            // 
            // mEdit_BatchFileDate
            // 
            this.mEdit_BatchFileDate.Name = "mEdit_BatchFileDate";
            this.mEdit_BatchFileDate.Size = new System.Drawing.Size(244, 22);
            this.mEdit_BatchFileDate.Text = "批量修改文件时间(&T)...";
            this.mEdit_BatchFileDate.Click += new System.EventHandler(this.mEdit_BatchFileDate_Click);
            // 
            // mEdit_FirstUpper
            // 
            this.mEdit_FirstUpper.Name = "mEdit_FirstUpper";
            this.mEdit_FirstUpper.Size = new System.Drawing.Size(244, 22);
            this.mEdit_FirstUpper.Text = "文件名首字符大写";
            this.mEdit_FirstUpper.Click += new System.EventHandler(this.mEdit_FirstUpper_Click);
            // 
            // mEdit_FirstLower
            // 
            this.mEdit_FirstLower.Name = "mEdit_FirstLower";
            this.mEdit_FirstLower.Size = new System.Drawing.Size(244, 22);
            this.mEdit_FirstLower.Text = "文件名首字符小写";
            this.mEdit_FirstLower.Click += new System.EventHandler(this.mEdit_FirstLower_Click);
            // 
            // mEdit_GetMd5
            // 
            this.mEdit_GetMd5.Name = "mEdit_GetMd5";
            this.mEdit_GetMd5.Size = new System.Drawing.Size(244, 22);
            this.mEdit_GetMd5.Text = "获取文件MD5(&M)...";
            this.mEdit_GetMd5.Click += new System.EventHandler(this.mEdit_GetMd5_Click);
            // 
            // mTool
            // 
            this.mTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mTool_Foldler,
            this.mTool_Backup,
            this.toolStripMenuItem6,
            this.mTool_BatchFolders,
            this.mTool_BatchFiles,
            this.文件按文件夹名称重命名ToolStripMenuItem,
            this.mTool_ToTraditional,
            this.mTool_ToSimple,
            this.mTool_Translate,
            this.mTool_ImgGroup,
            this.mTool_FileGroup,
            this.mTool_FileGroup_Move,
            this.mTool_FoldersUpper,
            this.mTool_FoldersAddFile,
            this.mTool_AutoName,
            this.mTool_FileNameToFolderName,
            this.mTool_FolderNameToFileName,
            this.mTool_MD5File});
            this.mTool.Name = "mTool";
            this.mTool.Size = new System.Drawing.Size(59, 21);
            this.mTool.Text = "工具(&T)";
            // 
            // mTool_Foldler
            // 
            this.mTool_Foldler.Image = ((System.Drawing.Image)(resources.GetObject("mTool_Foldler.Image")));
            this.mTool_Foldler.Name = "mTool_Foldler";
            this.mTool_Foldler.Size = new System.Drawing.Size(232, 22);
            this.mTool_Foldler.Text = "文件夹精灵";
            this.mTool_Foldler.Visible = false;
            this.mTool_Foldler.Click += new System.EventHandler(this.mTool_Foldler_Click);
            // 
            // mTool_Backup
            // 
            this.mTool_Backup.Image = ((System.Drawing.Image)(resources.GetObject("mTool_Backup.Image")));
            this.mTool_Backup.Name = "mTool_Backup";
            this.mTool_Backup.Size = new System.Drawing.Size(232, 22);
            this.mTool_Backup.Text = "文件名还原精灵";
            this.mTool_Backup.Visible = false;
            this.mTool_Backup.Click += new System.EventHandler(this.mTool_Backup_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(229, 6);
            this.toolStripMenuItem6.Visible = false;
            // 
            // mTool_BatchFolders
            // 
            this.mTool_BatchFolders.Name = "mTool_BatchFolders";
            this.mTool_BatchFolders.Size = new System.Drawing.Size(232, 22);
            this.mTool_BatchFolders.Text = "批量新建文件夹(&N)...";
            this.mTool_BatchFolders.Click += new System.EventHandler(this.mTool_BatchFolders_Click);
            // 
            // mTool_BatchFiles
            // 
            this.mTool_BatchFiles.Name = "mTool_BatchFiles";
            this.mTool_BatchFiles.Size = new System.Drawing.Size(232, 22);
            this.mTool_BatchFiles.Text = "批量新建文件(&F)...";
            this.mTool_BatchFiles.Click += new System.EventHandler(this.mTool_BatchFiles_Click);
            // 
            // 文件按文件夹名称重命名ToolStripMenuItem
            // 
            this.文件按文件夹名称重命名ToolStripMenuItem.Name = "文件按文件夹名称重命名ToolStripMenuItem";
            this.文件按文件夹名称重命名ToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.文件按文件夹名称重命名ToolStripMenuItem.Text = "文件按文件夹名称重命名(&S)...";
            this.文件按文件夹名称重命名ToolStripMenuItem.Click += new System.EventHandler(this.mTool_FolderNameToFileName_Click);
            // 
            // mTool_ToTraditional
            // 
            this.mTool_ToTraditional.Name = "mTool_ToTraditional";
            this.mTool_ToTraditional.Size = new System.Drawing.Size(232, 22);
            this.mTool_ToTraditional.Text = "文件名简体转繁体";
            this.mTool_ToTraditional.Click += new System.EventHandler(this.mTool_ToTraditional_Click);
            // 
            // mTool_ToSimple
            // 
            this.mTool_ToSimple.Name = "mTool_ToSimple";
            this.mTool_ToSimple.Size = new System.Drawing.Size(232, 22);
            this.mTool_ToSimple.Text = "文件名繁体转简体";
            this.mTool_ToSimple.Click += new System.EventHandler(this.mTool_ToSimple_Click);
            // 
            // mTool_Translate
            // 
            this.mTool_Translate.Name = "mTool_Translate";
            this.mTool_Translate.Size = new System.Drawing.Size(232, 22);
            this.mTool_Translate.Text = "自动翻译";
            this.mTool_Translate.Click += new System.EventHandler(this.mTool_Translate_Click);
            // 
            // mTool_ImgGroup
            // 
            this.mTool_ImgGroup.Name = "mTool_ImgGroup";
            this.mTool_ImgGroup.Size = new System.Drawing.Size(232, 22);
            this.mTool_ImgGroup.Text = "图片横竖屏分组";
            this.mTool_ImgGroup.Visible = false;
            this.mTool_ImgGroup.Click += new System.EventHandler(this.mTool_ImgGroup_Click);
            // 
            // mTool_FileGroup
            // 
            this.mTool_FileGroup.Name = "mTool_FileGroup";
            this.mTool_FileGroup.Size = new System.Drawing.Size(232, 22);
            this.mTool_FileGroup.Text = "文件分组 [复制]";
            this.mTool_FileGroup.Visible = false;
            this.mTool_FileGroup.Click += new System.EventHandler(this.mTool_FileGroup_Click);
            // 
            // mTool_FileGroup_Move
            // 
            this.mTool_FileGroup_Move.Name = "mTool_FileGroup_Move";
            this.mTool_FileGroup_Move.Size = new System.Drawing.Size(232, 22);
            this.mTool_FileGroup_Move.Text = "文件分组 [移动]";
            this.mTool_FileGroup_Move.Visible = false;
            this.mTool_FileGroup_Move.Click += new System.EventHandler(this.mTool_FileGroup_Move_Click);
            // 
            // mTool_FoldersUpper
            // 
            this.mTool_FoldersUpper.Name = "mTool_FoldersUpper";
            this.mTool_FoldersUpper.Size = new System.Drawing.Size(232, 22);
            this.mTool_FoldersUpper.Text = "文件夹批量上移";
            this.mTool_FoldersUpper.Visible = false;
            this.mTool_FoldersUpper.Click += new System.EventHandler(this.mTool_FoldersUpper_Click);
            // 
            // mTool_FoldersAddFile
            // 
            this.mTool_FoldersAddFile.Name = "mTool_FoldersAddFile";
            this.mTool_FoldersAddFile.Size = new System.Drawing.Size(232, 22);
            this.mTool_FoldersAddFile.Text = "文件夹倒数第二层生成文件";
            this.mTool_FoldersAddFile.Visible = false;
            this.mTool_FoldersAddFile.Click += new System.EventHandler(this.mTool_FoldersAddFile_Click);
            // 
            // mTool_AutoName
            // 
            this.mTool_AutoName.Name = "mTool_AutoName";
            this.mTool_AutoName.Size = new System.Drawing.Size(232, 22);
            this.mTool_AutoName.Text = "图片自动重命名";
            this.mTool_AutoName.Visible = false;
            this.mTool_AutoName.Click += new System.EventHandler(this.mTool_AutoName_Click);
            // 
            // mTool_FileNameToFolderName
            // 
            this.mTool_FileNameToFolderName.Name = "mTool_FileNameToFolderName";
            this.mTool_FileNameToFolderName.Size = new System.Drawing.Size(232, 22);
            this.mTool_FileNameToFolderName.Text = "文件名 > 文件夹名";
            this.mTool_FileNameToFolderName.Click += new System.EventHandler(this.mTool_FileNameToFolderName_Click);
            // 
            // mTool_FolderNameToFileName
            // 
            this.mTool_FolderNameToFileName.Name = "mTool_FolderNameToFileName";
            this.mTool_FolderNameToFileName.Size = new System.Drawing.Size(232, 22);
            this.mTool_FolderNameToFileName.Text = "文件夹名 > 文件名";
            this.mTool_FolderNameToFileName.Click += new System.EventHandler(this.mTool_FolderNameToFileName_Click);
            // 
            // mTool_MD5File
            // 
            this.mTool_MD5File.Name = "mTool_MD5File";
            this.mTool_MD5File.Size = new System.Drawing.Size(232, 22);
            this.mTool_MD5File.Text = "文件MD5...";
            this.mTool_MD5File.Click += new System.EventHandler(this.mTool_MD5File_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpenFiles,
            this.btnOpenDirectory,
            this.btnOpenDirectoryNesting,
            this.btnSearch,
            this.btnFilter,
            this.toolStripSeparator11,
            this.btnReplace,
            this.btnInsert,
            this.btnDelete,
            this.toolStripSeparator1,
            this.btnNum,
            this.btnFixs,
            this.btnExtension,
            this.btnCase,
            this.toolStripSeparator9,
            this.btnRandom,
            this.btnCrazy,
            this.toolStripSeparator5,
            this.btnClear,
            this.btnRestore,
            this.toolStripSeparator2,
            this.btnNamesCheck,
            this.btnStartBatchRename,
            this.toolStripSeparator4,
            this.btnImport,
            this.toolStripDropDownButton1,
            this.toolStripSeparator3,
            this.btnDonate});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip.Location = new System.Drawing.Point(0, 25);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(995, 80);
            this.toolStrip.TabIndex = 8;
            this.toolStrip.Text = "toolStrip2";
            // 
            // btnOpenFiles
            // 
            this.btnOpenFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenFiles.Image")));
            this.btnOpenFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenFiles.Name = "btnOpenFiles";
            this.btnOpenFiles.Size = new System.Drawing.Size(60, 37);
            this.btnOpenFiles.Text = "添加文件";
            this.btnOpenFiles.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOpenFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOpenFiles.Click += new System.EventHandler(this.btnOpenFiles_Click);
            // 
            // btnOpenDirectory
            // 
            this.btnOpenDirectory.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenDirectory.Image")));
            this.btnOpenDirectory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenDirectory.Name = "btnOpenDirectory";
            this.btnOpenDirectory.Size = new System.Drawing.Size(60, 37);
            this.btnOpenDirectory.Text = "选择目录";
            this.btnOpenDirectory.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOpenDirectory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOpenDirectory.Click += new System.EventHandler(this.btnOpenDirectory_Click);
            // 
            // btnOpenDirectoryNesting
            // 
            this.btnOpenDirectoryNesting.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenDirectoryNesting.Image")));
            this.btnOpenDirectoryNesting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenDirectoryNesting.Name = "btnOpenDirectoryNesting";
            this.btnOpenDirectoryNesting.Size = new System.Drawing.Size(60, 37);
            this.btnOpenDirectoryNesting.Text = "目录嵌套";
            this.btnOpenDirectoryNesting.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOpenDirectoryNesting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOpenDirectoryNesting.Click += new System.EventHandler(this.btnOpenDirectoryNesting_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 37);
            this.btnSearch.Text = "文件搜索";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(60, 37);
            this.btnFilter.Text = "文件过滤";
            this.btnFilter.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 23);
            // 
            // btnReplace
            // 
            this.btnReplace.Image = ((System.Drawing.Image)(resources.GetObject("btnReplace.Image")));
            this.btnReplace.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReplace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(60, 37);
            this.btnReplace.Text = "字符替换";
            this.btnReplace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Image = ((System.Drawing.Image)(resources.GetObject("btnInsert.Image")));
            this.btnInsert.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(60, 37);
            this.btnInsert.Text = "字符插入";
            this.btnInsert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 37);
            this.btnDelete.Text = "字符删除";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // btnNum
            // 
            this.btnNum.Image = ((System.Drawing.Image)(resources.GetObject("btnNum.Image")));
            this.btnNum.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNum.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNum.Name = "btnNum";
            this.btnNum.Size = new System.Drawing.Size(60, 37);
            this.btnNum.Text = "数字编号";
            this.btnNum.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnNum.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnFixs
            // 
            this.btnFixs.Image = ((System.Drawing.Image)(resources.GetObject("btnFixs.Image")));
            this.btnFixs.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFixs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFixs.Name = "btnFixs";
            this.btnFixs.Size = new System.Drawing.Size(60, 37);
            this.btnFixs.Text = "前缀后缀";
            this.btnFixs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFixs.Click += new System.EventHandler(this.btnFixs_Click);
            // 
            // btnExtension
            // 
            this.btnExtension.Image = ((System.Drawing.Image)(resources.GetObject("btnExtension.Image")));
            this.btnExtension.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExtension.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExtension.Name = "btnExtension";
            this.btnExtension.Size = new System.Drawing.Size(60, 37);
            this.btnExtension.Text = "扩展名称";
            this.btnExtension.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnExtension.Click += new System.EventHandler(this.btnExtension_Click);
            // 
            // btnCase
            // 
            this.btnCase.Image = ((System.Drawing.Image)(resources.GetObject("btnCase.Image")));
            this.btnCase.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCase.Name = "btnCase";
            this.btnCase.Size = new System.Drawing.Size(60, 37);
            this.btnCase.Text = "大写小写";
            this.btnCase.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCase.Click += new System.EventHandler(this.btnCase_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 23);
            // 
            // btnRandom
            // 
            this.btnRandom.Image = ((System.Drawing.Image)(resources.GetObject("btnRandom.Image")));
            this.btnRandom.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRandom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRandom.Name = "btnRandom";
            this.btnRandom.Size = new System.Drawing.Size(60, 37);
            this.btnRandom.Text = "随机命名";
            this.btnRandom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRandom.Click += new System.EventHandler(this.btnRandom_Click);
            // 
            // btnCrazy
            // 
            this.btnCrazy.Image = ((System.Drawing.Image)(resources.GetObject("btnCrazy.Image")));
            this.btnCrazy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCrazy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCrazy.Name = "btnCrazy";
            this.btnCrazy.Size = new System.Drawing.Size(60, 37);
            this.btnCrazy.Text = "疯狂乱序";
            this.btnCrazy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCrazy.Click += new System.EventHandler(this.btnCrazy_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 23);
            // 
            // btnClear
            // 
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 37);
            this.btnClear.Text = "清空列表";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Image = ((System.Drawing.Image)(resources.GetObject("btnRestore.Image")));
            this.btnRestore.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRestore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(60, 37);
            this.btnRestore.Text = "恢复原名";
            this.btnRestore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // btnNamesCheck
            // 
            this.btnNamesCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnNamesCheck.Image")));
            this.btnNamesCheck.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNamesCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNamesCheck.Name = "btnNamesCheck";
            this.btnNamesCheck.Size = new System.Drawing.Size(60, 37);
            this.btnNamesCheck.Text = "重名检查";
            this.btnNamesCheck.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnNamesCheck.Click += new System.EventHandler(this.btnNamesCheck_Click);
            // 
            // btnStartBatchRename
            // 
            this.btnStartBatchRename.Image = ((System.Drawing.Image)(resources.GetObject("btnStartBatchRename.Image")));
            this.btnStartBatchRename.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStartBatchRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStartBatchRename.Name = "btnStartBatchRename";
            this.btnStartBatchRename.Size = new System.Drawing.Size(60, 37);
            this.btnStartBatchRename.Text = "执行修改";
            this.btnStartBatchRename.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnStartBatchRename.Click += new System.EventHandler(this.btnStartBatchRename_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 23);
            // 
            // btnImport
            // 
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(60, 37);
            this.btnImport.Text = "导入名称";
            this.btnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNameWithExtension,
            this.btnNameWithoutExtension,
            this.btnPathAndNameWithExtension,
            this.btnPathAndNameWithoutExtension});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(69, 37);
            this.toolStripDropDownButton1.Text = "导出名称";
            this.toolStripDropDownButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnNameWithExtension
            // 
            this.btnNameWithExtension.Name = "btnNameWithExtension";
            this.btnNameWithExtension.Size = new System.Drawing.Size(277, 22);
            this.btnNameWithExtension.Text = "文件名称（含扩展名称）";
            this.btnNameWithExtension.Click += new System.EventHandler(this.btnNameWithExtension_Click);
            // 
            // btnNameWithoutExtension
            // 
            this.btnNameWithoutExtension.Name = "btnNameWithoutExtension";
            this.btnNameWithoutExtension.Size = new System.Drawing.Size(277, 22);
            this.btnNameWithoutExtension.Text = "文件名称（无扩展名称）";
            this.btnNameWithoutExtension.Click += new System.EventHandler(this.btnNameWithoutExtension_Click);
            // 
            // btnPathAndNameWithExtension
            // 
            this.btnPathAndNameWithExtension.Name = "btnPathAndNameWithExtension";
            this.btnPathAndNameWithExtension.Size = new System.Drawing.Size(277, 22);
            this.btnPathAndNameWithExtension.Text = "文件夹路径+文件名称（含扩展名称）";
            this.btnPathAndNameWithExtension.Click += new System.EventHandler(this.btnPathAndNameWithExtension_Click);
            // 
            // btnPathAndNameWithoutExtension
            // 
            this.btnPathAndNameWithoutExtension.Name = "btnPathAndNameWithoutExtension";
            this.btnPathAndNameWithoutExtension.Size = new System.Drawing.Size(277, 22);
            this.btnPathAndNameWithoutExtension.Text = "文件夹路径+文件名称（无扩展名称）";
            this.btnPathAndNameWithoutExtension.Click += new System.EventHandler(this.btnPathAndNameWithoutExtension_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 23);
            // 
            // timerUpgrade
            // 
            this.timerUpgrade.Enabled = true;
            this.timerUpgrade.Interval = 1000;
            this.timerUpgrade.Tick += new System.EventHandler(this.timerUpgrade_Tick);
            // 
            // lvFiles
            // 
            this.lvFiles.ContextMenuStrip = this.cMenu;
            this.lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFiles.Font = new System.Drawing.Font("宋体", 11F);
            this.lvFiles.HideSelection = false;
            this.lvFiles.Location = new System.Drawing.Point(5, 0);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(985, 399);
            this.lvFiles.TabIndex = 1;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            // 
            // pMain
            // 
            this.pMain.Controls.Add(this.lvFiles);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 105);
            this.pMain.Name = "pMain";
            this.pMain.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.pMain.Size = new System.Drawing.Size(995, 404);
            this.pMain.TabIndex = 11;
            // 
            // btnDonate
            // 
            this.btnDonate.Image = ((System.Drawing.Image)(resources.GetObject("btnDonate.Image")));
            this.btnDonate.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDonate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDonate.Name = "btnDonate";
            this.btnDonate.Size = new System.Drawing.Size(60, 37);
            this.btnDonate.Text = "打赏赞助";
            this.btnDonate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDonate.Click += new System.EventHandler(this.btnDonate_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(995, 531);
            this.Controls.Add(this.pMain);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量修改文件名精灵 - 批量修改、提取文件名称  V4.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSpirit_FormClosing);
            this.Load += new System.EventHandler(this.FrmSpirit_Load);
            this.cMenu.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cMenu;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel labelMsg;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem mHelp;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnStartBatchRename;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mHelp_HomePage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton btnNamesCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton btnOpenDirectory;
        private System.Windows.Forms.ToolStripButton btnOpenDirectoryNesting;
        private System.Windows.Forms.ToolStripButton btnClear;
        private System.Windows.Forms.ToolStripButton btnRestore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem btnNameWithExtension;
        private System.Windows.Forms.ToolStripMenuItem btnNameWithoutExtension;
        private System.Windows.Forms.ToolStripMenuItem btnPathAndNameWithExtension;
        private System.Windows.Forms.ToolStripMenuItem btnPathAndNameWithoutExtension;
        private System.Windows.Forms.ToolStripMenuItem mFile;
        private System.Windows.Forms.ToolStripMenuItem cMenuOpenFolder;
        private System.Windows.Forms.ToolStripButton btnImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnOpenFiles;
        private System.Windows.Forms.ToolStripMenuItem mFile_Exit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Timer timerUpgrade;
        private System.Windows.Forms.ToolStripMenuItem mEdit;
        private System.Windows.Forms.ToolStripMenuItem mEdit_QuickDel;
        private System.Windows.Forms.ToolStripMenuItem mEdit_QuickDel_Space;
        private System.Windows.Forms.ToolStripMenuItem mEdit_QuickDel_Number;
        private System.Windows.Forms.ToolStripMenuItem mEdit_QuickDel_Chinese;
        private System.Windows.Forms.ToolStripMenuItem mEdit_QuickDel_Letters;
        private System.Windows.Forms.ToolStripMenuItem mEdit_QuickDel_Letters_LowerCase;
        private System.Windows.Forms.ToolStripMenuItem mEdit_QuickDel_Letters_UpperCase;
        private System.Windows.Forms.ToolStripMenuItem mEdit_QuickDel_Letters_All;
        private System.Windows.Forms.ToolStripMenuItem mEdit_BatchCustom;
        private System.Windows.Forms.ToolStripMenuItem mEdit_Exchange;
        private System.Windows.Forms.ToolStripButton btnReplace;
        private System.Windows.Forms.ToolStripButton btnInsert;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnNum;
        private System.Windows.Forms.ToolStripButton btnFixs;
        private System.Windows.Forms.ToolStripButton btnExtension;
        private System.Windows.Forms.ToolStripButton btnCase;
        private System.Windows.Forms.ToolStripButton btnRandom;
        private System.Windows.Forms.ToolStripButton btnCrazy;
        private System.Windows.Forms.ListView lvFiles;
        private System.Windows.Forms.Panel pMain;
        private System.Windows.Forms.ToolStripButton btnFilter;
        private System.Windows.Forms.ToolStripMenuItem cMenuClear;
        private System.Windows.Forms.ToolStripMenuItem cMenuRestore;
        private System.Windows.Forms.ToolStripMenuItem cMenuNamesCheck;
        private System.Windows.Forms.ToolStripMenuItem cMenuImport;
        private System.Windows.Forms.ToolStripMenuItem cMenuExportNames;
        private System.Windows.Forms.ToolStripMenuItem cMenuEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem cMenuNameWithExtension;
        private System.Windows.Forms.ToolStripMenuItem cMenuNameWithoutExtension;
        private System.Windows.Forms.ToolStripMenuItem cMenuPathAndNameWithExtension;
        private System.Windows.Forms.ToolStripMenuItem cMenuPathAndNameWithoutExtension;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem cMenuStartBachRename;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem cMenuDelete;
        private System.Windows.Forms.ToolStripMenuItem cMenuFilter;
        private System.Windows.Forms.ToolStripMenuItem mEdit_BatchFileDate;
        private System.Windows.Forms.ToolStripMenuItem mFile_ImportList;
        private System.Windows.Forms.ToolStripMenuItem mFile_ExportList;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mEdit_FirstUpper;
        private System.Windows.Forms.ToolStripMenuItem mEdit_FirstLower;
        private System.Windows.Forms.ToolStripMenuItem mTool;
        private System.Windows.Forms.ToolStripMenuItem mTool_BatchFolders;
        private System.Windows.Forms.ToolStripMenuItem mTool_BatchFiles;
        private System.Windows.Forms.ToolStripMenuItem 文件按文件夹名称重命名ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mTool_ToTraditional;
        private System.Windows.Forms.ToolStripMenuItem mTool_ToSimple;
        private System.Windows.Forms.ToolStripMenuItem mTool_Translate;
        private System.Windows.Forms.ToolStripMenuItem mTool_ImgGroup;
        private System.Windows.Forms.ToolStripMenuItem mTool_FileGroup;
        private System.Windows.Forms.ToolStripMenuItem mTool_FileGroup_Move;
        private System.Windows.Forms.ToolStripMenuItem mTool_FoldersUpper;
        private System.Windows.Forms.ToolStripMenuItem mTool_FoldersAddFile;
        private System.Windows.Forms.ToolStripMenuItem mTool_AutoName;
        private System.Windows.Forms.ToolStripMenuItem mTool_FileNameToFolderName;
        private System.Windows.Forms.ToolStripMenuItem mTool_FolderNameToFileName;
        private System.Windows.Forms.ToolStripMenuItem mTool_Foldler;
        private System.Windows.Forms.ToolStripMenuItem mTool_Backup;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mEdit_Del;
        private System.Windows.Forms.ToolStripMenuItem mEdit_GetMd5;
        private System.Windows.Forms.ToolStripMenuItem mTool_MD5File;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton btnDonate;
    }
}
