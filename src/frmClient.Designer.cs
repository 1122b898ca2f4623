namespace RPC
{
    partial class frmClient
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClient));
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolNORVAVIO = new System.Windows.Forms.ToolStripButton();
            this.toolLogin = new System.Windows.Forms.ToolStripButton();
            this.toolSet = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolLookDir = new System.Windows.Forms.ToolStripButton();
            this.toolLookUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolHandUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolUpdateFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolDeleteFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolHelp = new System.Windows.Forms.ToolStripButton();
            this.tooRegsoft = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolExitSystem = new System.Windows.Forms.ToolStripButton();
            this.panBottom = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.chkAutoUserThisSet = new System.Windows.Forms.CheckBox();
            this.cmdSaveSetToSelectFile = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtReName = new System.Windows.Forms.TextBox();
            this.cmbDw = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbNum = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbPageSize = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFtpDir = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.lvFileList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.imgForLv = new System.Windows.Forms.ImageList(this.components);
            this.timeLookDir = new System.Windows.Forms.Timer(this.components);
            this.timeLookUpdate = new System.Windows.Forms.Timer(this.components);
            this.sBar = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sBarPress = new System.Windows.Forms.ToolStripProgressBar();
            this.toolMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.IconMenu = new System.Windows.Forms.NotifyIcon(this.components);
            this.iconPopup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.显示主界面SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出系统XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolHos = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.sBar.SuspendLayout();
            this.iconPopup.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(921, 64);
            this.panel1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolNORVAVIO,
            this.toolLogin,
            this.toolHos,
            this.toolSet,
            this.toolStripSeparator1,
            this.toolLookDir,
            this.toolLookUpdate,
            this.toolStripSeparator2,
            this.toolStripSeparator3,
            this.toolHandUpdate,
            this.toolUpdateFile,
            this.toolStripSeparator4,
            this.toolDeleteFile,
            this.toolStripSeparator5,
            this.toolHelp,
            this.tooRegsoft,
            this.toolStripSeparator6,
            this.toolExitSystem});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(921, 64);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolNORVAVIO
            // 
            this.toolNORVAVIO.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolNORVAVIO.ForeColor = System.Drawing.Color.Green;
            this.toolNORVAVIO.Image = ((System.Drawing.Image)(resources.GetObject("toolNORVAVIO.Image")));
            this.toolNORVAVIO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolNORVAVIO.Name = "toolNORVAVIO";
            this.toolNORVAVIO.Size = new System.Drawing.Size(56, 61);
            this.toolNORVAVIO.Text = "正式版";
            this.toolNORVAVIO.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolLogin
            // 
            this.toolLogin.Image = ((System.Drawing.Image)(resources.GetObject("toolLogin.Image")));
            this.toolLogin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLogin.Name = "toolLogin";
            this.toolLogin.Size = new System.Drawing.Size(52, 61);
            this.toolLogin.Text = "登录";
            this.toolLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolLogin.Click += new System.EventHandler(this.toolLogin_Click);
            // 
            // toolSet
            // 
            this.toolSet.Image = ((System.Drawing.Image)(resources.GetObject("toolSet.Image")));
            this.toolSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSet.Name = "toolSet";
            this.toolSet.Size = new System.Drawing.Size(52, 61);
            this.toolSet.Text = "设置";
            this.toolSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolSet.Visible = false;
            this.toolSet.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 64);
            // 
            // toolLookDir
            // 
            this.toolLookDir.Image = ((System.Drawing.Image)(resources.GetObject("toolLookDir.Image")));
            this.toolLookDir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLookDir.Name = "toolLookDir";
            this.toolLookDir.Size = new System.Drawing.Size(57, 61);
            this.toolLookDir.Text = "监视目录";
            this.toolLookDir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolLookDir.Visible = false;
            this.toolLookDir.Click += new System.EventHandler(this.toolLookDir_Click);
            // 
            // toolLookUpdate
            // 
            this.toolLookUpdate.Image = ((System.Drawing.Image)(resources.GetObject("toolLookUpdate.Image")));
            this.toolLookUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLookUpdate.Name = "toolLookUpdate";
            this.toolLookUpdate.Size = new System.Drawing.Size(57, 61);
            this.toolLookUpdate.Text = "自动上传";
            this.toolLookUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolLookUpdate.Visible = false;
            this.toolLookUpdate.Click += new System.EventHandler(this.toolLookUpdate_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 64);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 64);
            // 
            // toolHandUpdate
            // 
            this.toolHandUpdate.Image = ((System.Drawing.Image)(resources.GetObject("toolHandUpdate.Image")));
            this.toolHandUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolHandUpdate.Name = "toolHandUpdate";
            this.toolHandUpdate.Size = new System.Drawing.Size(57, 61);
            this.toolHandUpdate.Text = "手动上传";
            this.toolHandUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolHandUpdate.Visible = false;
            this.toolHandUpdate.Click += new System.EventHandler(this.toolHandUpdate_Click);
            // 
            // toolUpdateFile
            // 
            this.toolUpdateFile.Image = ((System.Drawing.Image)(resources.GetObject("toolUpdateFile.Image")));
            this.toolUpdateFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolUpdateFile.Name = "toolUpdateFile";
            this.toolUpdateFile.Size = new System.Drawing.Size(57, 61);
            this.toolUpdateFile.Text = "上传文件";
            this.toolUpdateFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolUpdateFile.Click += new System.EventHandler(this.toolUpdateFile_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 64);
            // 
            // toolDeleteFile
            // 
            this.toolDeleteFile.Image = ((System.Drawing.Image)(resources.GetObject("toolDeleteFile.Image")));
            this.toolDeleteFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDeleteFile.Name = "toolDeleteFile";
            this.toolDeleteFile.Size = new System.Drawing.Size(57, 61);
            this.toolDeleteFile.Text = "删除文件";
            this.toolDeleteFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolDeleteFile.Visible = false;
            this.toolDeleteFile.Click += new System.EventHandler(this.toolDeleteFile_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 64);
            // 
            // toolHelp
            // 
            this.toolHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolHelp.Image")));
            this.toolHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolHelp.Name = "toolHelp";
            this.toolHelp.Size = new System.Drawing.Size(57, 61);
            this.toolHelp.Text = "帮助信息";
            this.toolHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolHelp.Click += new System.EventHandler(this.toolHelp_Click);
            // 
            // tooRegsoft
            // 
            this.tooRegsoft.Image = ((System.Drawing.Image)(resources.GetObject("tooRegsoft.Image")));
            this.tooRegsoft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tooRegsoft.Name = "tooRegsoft";
            this.tooRegsoft.Size = new System.Drawing.Size(57, 61);
            this.tooRegsoft.Text = "软件注册";
            this.tooRegsoft.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tooRegsoft.Click += new System.EventHandler(this.tooRegsoft_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 64);
            // 
            // toolExitSystem
            // 
            this.toolExitSystem.Image = ((System.Drawing.Image)(resources.GetObject("toolExitSystem.Image")));
            this.toolExitSystem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExitSystem.Name = "toolExitSystem";
            this.toolExitSystem.Size = new System.Drawing.Size(57, 61);
            this.toolExitSystem.Text = "退出系统";
            this.toolExitSystem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolExitSystem.Click += new System.EventHandler(this.toolStripButton14_Click);
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.button1);
            this.panBottom.Controls.Add(this.label6);
            this.panBottom.Controls.Add(this.comboBox1);
            this.panBottom.Controls.Add(this.chkAutoUserThisSet);
            this.panBottom.Controls.Add(this.cmdSaveSetToSelectFile);
            this.panBottom.Controls.Add(this.label5);
            this.panBottom.Controls.Add(this.txtReName);
            this.panBottom.Controls.Add(this.cmbDw);
            this.panBottom.Controls.Add(this.label4);
            this.panBottom.Controls.Add(this.cmbNum);
            this.panBottom.Controls.Add(this.label3);
            this.panBottom.Controls.Add(this.cmbPageSize);
            this.panBottom.Controls.Add(this.label2);
            this.panBottom.Controls.Add(this.cmbFtpDir);
            this.panBottom.Controls.Add(this.label1);
            this.panBottom.Controls.Add(this.cmbPrinter);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 468);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(921, 65);
            this.panBottom.TabIndex = 1;
            this.panBottom.Visible = false;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(845, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(73, 29);
            this.button1.TabIndex = 15;
            this.button1.Text = "浏览文件";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(585, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "本地文件夹:";
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(662, 38);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(177, 20);
            this.comboBox1.TabIndex = 13;
            // 
            // chkAutoUserThisSet
            // 
            this.chkAutoUserThisSet.AutoSize = true;
            this.chkAutoUserThisSet.Location = new System.Drawing.Point(507, 40);
            this.chkAutoUserThisSet.Name = "chkAutoUserThisSet";
            this.chkAutoUserThisSet.Size = new System.Drawing.Size(72, 16);
            this.chkAutoUserThisSet.TabIndex = 12;
            this.chkAutoUserThisSet.Text = "自动默认";
            this.chkAutoUserThisSet.UseVisualStyleBackColor = true;
            // 
            // cmdSaveSetToSelectFile
            // 
            this.cmdSaveSetToSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSaveSetToSelectFile.Location = new System.Drawing.Point(845, 33);
            this.cmdSaveSetToSelectFile.Name = "cmdSaveSetToSelectFile";
            this.cmdSaveSetToSelectFile.Size = new System.Drawing.Size(73, 29);
            this.cmdSaveSetToSelectFile.TabIndex = 11;
            this.cmdSaveSetToSelectFile.Text = "保存配置";
            this.cmdSaveSetToSelectFile.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(644, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "文件重命名:";
            // 
            // txtReName
            // 
            this.txtReName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReName.Location = new System.Drawing.Point(721, 6);
            this.txtReName.Name = "txtReName";
            this.txtReName.Size = new System.Drawing.Size(118, 21);
            this.txtReName.TabIndex = 9;
            // 
            // cmbDw
            // 
            this.cmbDw.FormattingEnabled = true;
            this.cmbDw.Items.AddRange(new object[] {
            "page",
            "mete"});
            this.cmbDw.Location = new System.Drawing.Point(438, 37);
            this.cmbDw.Name = "cmbDw";
            this.cmbDw.Size = new System.Drawing.Size(63, 20);
            this.cmbDw.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(304, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "估计数量:";
            // 
            // cmbNum
            // 
            this.cmbNum.FormattingEnabled = true;
            this.cmbNum.Location = new System.Drawing.Point(369, 37);
            this.cmbNum.Name = "cmbNum";
            this.cmbNum.Size = new System.Drawing.Size(63, 20);
            this.cmbNum.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(442, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "纸张选择:";
            // 
            // cmbPageSize
            // 
            this.cmbPageSize.FormattingEnabled = true;
            this.cmbPageSize.Location = new System.Drawing.Point(507, 9);
            this.cmbPageSize.Name = "cmbPageSize";
            this.cmbPageSize.Size = new System.Drawing.Size(131, 20);
            this.cmbPageSize.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "站点使用的文件夹:";
            // 
            // cmbFtpDir
            // 
            this.cmbFtpDir.FormattingEnabled = true;
            this.cmbFtpDir.Location = new System.Drawing.Point(125, 33);
            this.cmbFtpDir.Name = "cmbFtpDir";
            this.cmbFtpDir.Size = new System.Drawing.Size(173, 20);
            this.cmbFtpDir.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "站点使用的打印机:";
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.FormattingEnabled = true;
            this.cmbPrinter.Location = new System.Drawing.Point(125, 6);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(311, 20);
            this.cmbPrinter.TabIndex = 0;
            // 
            // lvFileList
            // 
            this.lvFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.lvFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFileList.FullRowSelect = true;
            this.lvFileList.GridLines = true;
            this.lvFileList.LargeImageList = this.imgForLv;
            this.lvFileList.Location = new System.Drawing.Point(0, 64);
            this.lvFileList.Name = "lvFileList";
            this.lvFileList.Size = new System.Drawing.Size(921, 404);
            this.lvFileList.SmallImageList = this.imgForLv;
            this.lvFileList.TabIndex = 2;
            this.lvFileList.UseCompatibleStateImageBehavior = false;
            this.lvFileList.View = System.Windows.Forms.View.Details;
            this.lvFileList.Leave += new System.EventHandler(this.lvFileList_Leave);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "待上传文件";
            this.columnHeader1.Width = 237;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "类型";
            this.columnHeader2.Width = 48;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "纸张大小";
            this.columnHeader3.Width = 87;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "服务器目录";
            this.columnHeader4.Width = 108;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "本地文件夹";
            this.columnHeader5.Width = 113;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "日期";
            this.columnHeader6.Width = 92;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "打印端口";
            this.columnHeader7.Width = 92;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "用户";
            this.columnHeader8.Width = 67;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "上传状态";
            this.columnHeader9.Width = 67;
            // 
            // imgForLv
            // 
            this.imgForLv.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgForLv.ImageStream")));
            this.imgForLv.TransparentColor = System.Drawing.Color.Transparent;
            this.imgForLv.Images.SetKeyName(0, "ftp");
            this.imgForLv.Images.SetKeyName(1, "print");
            this.imgForLv.Images.SetKeyName(2, "file");
            this.imgForLv.Images.SetKeyName(3, "prn");
            this.imgForLv.Images.SetKeyName(4, "prt");
            // 
            // timeLookDir
            // 
            this.timeLookDir.Interval = 1000;
            this.timeLookDir.Tick += new System.EventHandler(this.timeLookDir_Tick);
            // 
            // timeLookUpdate
            // 
            this.timeLookUpdate.Interval = 1000;
            this.timeLookUpdate.Tick += new System.EventHandler(this.timeLookUpdate_Tick);
            // 
            // sBar
            // 
            this.sBar.AutoSize = false;
            this.sBar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.sBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.sBarPress,
            this.toolMessage});
            this.sBar.Location = new System.Drawing.Point(0, 533);
            this.sBar.Name = "sBar";
            this.sBar.Size = new System.Drawing.Size(921, 32);
            this.sBar.TabIndex = 3;
            this.sBar.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel1.Image")));
            this.toolStripStatusLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(200, 27);
            this.toolStripStatusLabel1.Text = "ftp://192.168.1.110";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel2.Image")));
            this.toolStripStatusLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(100, 27);
            this.toolStripStatusLabel2.Text = "belvenix";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.AutoSize = false;
            this.toolStripStatusLabel3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel3.Image")));
            this.toolStripStatusLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(100, 27);
            this.toolStripStatusLabel3.Text = "监视目录";
            this.toolStripStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.AutoSize = false;
            this.toolStripStatusLabel4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel4.Image")));
            this.toolStripStatusLabel4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(100, 27);
            this.toolStripStatusLabel4.Text = "自动上传";
            this.toolStripStatusLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sBarPress
            // 
            this.sBarPress.AutoSize = false;
            this.sBarPress.Name = "sBarPress";
            this.sBarPress.Padding = new System.Windows.Forms.Padding(2);
            this.sBarPress.Size = new System.Drawing.Size(150, 26);
            this.sBarPress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.sBarPress.Visible = false;
            // 
            // toolMessage
            // 
            this.toolMessage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolMessage.Name = "toolMessage";
            this.toolMessage.Size = new System.Drawing.Size(406, 27);
            this.toolMessage.Spring = true;
            this.toolMessage.Text = "消息";
            this.toolMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IconMenu
            // 
            this.IconMenu.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.IconMenu.BalloonTipText = "欢迎使用晨星软件!";
            this.IconMenu.BalloonTipTitle = "RPC";
            this.IconMenu.ContextMenuStrip = this.iconPopup;
            this.IconMenu.Icon = ((System.Drawing.Icon)(resources.GetObject("IconMenu.Icon")));
            this.IconMenu.Tag = "RPC";
            this.IconMenu.Text = "RPC";
            this.IconMenu.DoubleClick += new System.EventHandler(this.IconMenu_DoubleClick);
            this.IconMenu.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.IconMenu_MouseDoubleClick);
            // 
            // iconPopup
            // 
            this.iconPopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示主界面SToolStripMenuItem,
            this.toolStripMenuItem1,
            this.退出系统XToolStripMenuItem});
            this.iconPopup.Name = "iconPopup";
            this.iconPopup.Size = new System.Drawing.Size(149, 54);
            // 
            // 显示主界面SToolStripMenuItem
            // 
            this.显示主界面SToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("显示主界面SToolStripMenuItem.Image")));
            this.显示主界面SToolStripMenuItem.Name = "显示主界面SToolStripMenuItem";
            this.显示主界面SToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.显示主界面SToolStripMenuItem.Text = "显示主界面(&S)";
            this.显示主界面SToolStripMenuItem.Click += new System.EventHandler(this.显示主界面SToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // 退出系统XToolStripMenuItem
            // 
            this.退出系统XToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("退出系统XToolStripMenuItem.Image")));
            this.退出系统XToolStripMenuItem.Name = "退出系统XToolStripMenuItem";
            this.退出系统XToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.退出系统XToolStripMenuItem.Text = "退出系统(&X)";
            this.退出系统XToolStripMenuItem.Click += new System.EventHandler(this.退出系统XToolStripMenuItem_Click);
            // 
            // toolHos
            // 
            this.toolHos.Image = ((System.Drawing.Image)(resources.GetObject("toolHos.Image")));
            this.toolHos.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolHos.Name = "toolHos";
            this.toolHos.Size = new System.Drawing.Size(57, 61);
            this.toolHos.Text = "上传历史";
            this.toolHos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolHos.Visible = false;
            this.toolHos.Click += new System.EventHandler(this.toolHos_Click);
            // 
            // frmClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 565);
            this.Controls.Add(this.lvFileList);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.sBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmClient";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmClient_FormClosing);
            this.Load += new System.EventHandler(this.frmClient_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panBottom.ResumeLayout(false);
            this.panBottom.PerformLayout();
            this.sBar.ResumeLayout(false);
            this.sBar.PerformLayout();
            this.iconPopup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.ListView lvFileList;
        private System.Windows.Forms.ToolStripButton toolLogin;
        private System.Windows.Forms.ToolStripButton toolSet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolLookDir;
        private System.Windows.Forms.ToolStripButton toolLookUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolHandUpdate;
        private System.Windows.Forms.ToolStripButton toolUpdateFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolDeleteFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolHelp;
        private System.Windows.Forms.ToolStripButton tooRegsoft;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolExitSystem;
        private System.Windows.Forms.ToolStripButton toolNORVAVIO;
        private System.Windows.Forms.ComboBox cmbDw;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbPageSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFtpDir;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPrinter;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtReName;
        private System.Windows.Forms.Button cmdSaveSetToSelectFile;
        private System.Windows.Forms.CheckBox chkAutoUserThisSet;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timeLookDir;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ImageList imgForLv;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Timer timeLookUpdate;
        private System.Windows.Forms.StatusStrip sBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripProgressBar sBarPress;
        private System.Windows.Forms.ToolStripStatusLabel toolMessage;
        public System.Windows.Forms.NotifyIcon IconMenu;
        private System.Windows.Forms.ContextMenuStrip iconPopup;
        private System.Windows.Forms.ToolStripMenuItem 显示主界面SToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 退出系统XToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolHos;
        private bool ExitOK = false;
    }
}
