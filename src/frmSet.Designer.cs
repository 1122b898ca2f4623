namespace RPC
{
    partial class frmSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tabSet = new System.Windows.Forms.TabControl();
            this.tabFtp = new System.Windows.Forms.TabPage();
            this.tabPrint = new System.Windows.Forms.TabPage();
            this.tabLocaDir = new System.Windows.Forms.TabPage();
            this.lblFtp0 = new System.Windows.Forms.Label();
            this.txtFtpName = new System.Windows.Forms.TextBox();
            this.lblFtp1 = new System.Windows.Forms.Label();
            this.txtFtpUrl = new System.Windows.Forms.TextBox();
            this.lblFtp2 = new System.Windows.Forms.Label();
            this.txtFtpUser = new System.Windows.Forms.TextBox();
            this.lblFtp3 = new System.Windows.Forms.Label();
            this.txtFtpPass = new System.Windows.Forms.TextBox();
            this.cmdFtpSave = new System.Windows.Forms.Button();
            this.cmdFtpTest = new System.Windows.Forms.Button();
            this.lvFtp = new System.Windows.Forms.ListView();
            this.lblFtpDir = new System.Windows.Forms.Label();
            this.chkFtpDirs = new System.Windows.Forms.CheckedListBox();
            this.txtNewDir = new System.Windows.Forms.TextBox();
            this.cmdDirSave = new System.Windows.Forms.Button();
            this.lblPrint0 = new System.Windows.Forms.Label();
            this.cmbPrintName = new System.Windows.Forms.ComboBox();
            this.lblPrint1 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblPrint2 = new System.Windows.Forms.Label();
            this.cmbPageSize = new System.Windows.Forms.ComboBox();
            this.cmdPrintSave = new System.Windows.Forms.Button();
            this.lvPrint = new System.Windows.Forms.ListView();
            this.lblLoca0 = new System.Windows.Forms.Label();
            this.txtDirName = new System.Windows.Forms.TextBox();
            this.lblLoca1 = new System.Windows.Forms.Label();
            this.txtDirPath = new System.Windows.Forms.TextBox();
            this.lblLoca2 = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.lblLoca3 = new System.Windows.Forms.Label();
            this.cmbFtpDir = new System.Windows.Forms.ComboBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.chkAutoAdd = new System.Windows.Forms.CheckBox();
            this.cmdLocaSave = new System.Windows.Forms.Button();
            this.lblLoca4 = new System.Windows.Forms.Label();
            this.txtFileList = new System.Windows.Forms.TextBox();
            this.chkAutoLook = new System.Windows.Forms.CheckBox();
            this.cmdStartSave = new System.Windows.Forms.Button();
            this.lvLocaDir = new System.Windows.Forms.ListView();
            this.tabSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSet
            // 
            this.tabSet.Controls.Add(this.tabFtp);
            this.tabSet.Controls.Add(this.tabPrint);
            this.tabSet.Controls.Add(this.tabLocaDir);
            this.tabSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSet.Name = "tabSet";
            this.tabSet.SelectedIndex = 0;
            this.tabSet.TabIndex = 0;
            // 
            // tabFtp
            // 
            this.tabFtp.Controls.Add(this.lblFtp0);
            this.tabFtp.Controls.Add(this.txtFtpName);
            this.tabFtp.Controls.Add(this.lblFtp1);
            this.tabFtp.Controls.Add(this.txtFtpUrl);
            this.tabFtp.Controls.Add(this.lblFtp2);
            this.tabFtp.Controls.Add(this.txtFtpUser);
            this.tabFtp.Controls.Add(this.lblFtp3);
            this.tabFtp.Controls.Add(this.txtFtpPass);
            this.tabFtp.Controls.Add(this.cmdFtpSave);
            this.tabFtp.Controls.Add(this.cmdFtpTest);
            this.tabFtp.Controls.Add(this.lvFtp);
            this.tabFtp.Controls.Add(this.lblFtpDir);
            this.tabFtp.Controls.Add(this.chkFtpDirs);
            this.tabFtp.Controls.Add(this.txtNewDir);
            this.tabFtp.Controls.Add(this.cmdDirSave);
            this.tabFtp.Name = "tabFtp";
            this.tabFtp.Padding = new System.Windows.Forms.Padding(3);
            this.tabFtp.TabIndex = 0;
            this.tabFtp.Text = "打印站点";
            this.tabFtp.UseVisualStyleBackColor = true;
            // 
            // tabPrint
            // 
            this.tabPrint.Controls.Add(this.lblPrint0);
            this.tabPrint.Controls.Add(this.cmbPrintName);
            this.tabPrint.Controls.Add(this.lblPrint1);
            this.tabPrint.Controls.Add(this.txtPort);
            this.tabPrint.Controls.Add(this.lblPrint2);
            this.tabPrint.Controls.Add(this.cmbPageSize);
            this.tabPrint.Controls.Add(this.cmdPrintSave);
            this.tabPrint.Controls.Add(this.lvPrint);
            this.tabPrint.Name = "tabPrint";
            this.tabPrint.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrint.TabIndex = 1;
            this.tabPrint.Text = "打印机";
            this.tabPrint.UseVisualStyleBackColor = true;
            // 
            // tabLocaDir
            // 
            this.tabLocaDir.Controls.Add(this.lblLoca0);
            this.tabLocaDir.Controls.Add(this.txtDirName);
            this.tabLocaDir.Controls.Add(this.lblLoca1);
            this.tabLocaDir.Controls.Add(this.txtDirPath);
            this.tabLocaDir.Controls.Add(this.lblLoca2);
            this.tabLocaDir.Controls.Add(this.cmbPort);
            this.tabLocaDir.Controls.Add(this.lblLoca3);
            this.tabLocaDir.Controls.Add(this.cmbFtpDir);
            this.tabLocaDir.Controls.Add(this.cmdBrowse);
            this.tabLocaDir.Controls.Add(this.chkAutoAdd);
            this.tabLocaDir.Controls.Add(this.cmdLocaSave);
            this.tabLocaDir.Controls.Add(this.lblLoca4);
            this.tabLocaDir.Controls.Add(this.txtFileList);
            this.tabLocaDir.Controls.Add(this.chkAutoLook);
            this.tabLocaDir.Controls.Add(this.cmdStartSave);
            this.tabLocaDir.Controls.Add(this.lvLocaDir);
            this.tabLocaDir.Name = "tabLocaDir";
            this.tabLocaDir.Padding = new System.Windows.Forms.Padding(3);
            this.tabLocaDir.TabIndex = 2;
            this.tabLocaDir.Text = "上传目录";
            this.tabLocaDir.UseVisualStyleBackColor = true;
            // 
            // lblFtp0
            // 
            this.lblFtp0.AutoSize = true;
            this.lblFtp0.Location = new System.Drawing.Point(16, 20);
            this.lblFtp0.Name = "lblFtp0";
            this.lblFtp0.Text = "站点名称:";
            // 
            // txtFtpName
            // 
            this.txtFtpName.Location = new System.Drawing.Point(90, 17);
            this.txtFtpName.Name = "txtFtpName";
            this.txtFtpName.Size = new System.Drawing.Size(220, 21);
            this.txtFtpName.TabIndex = 0;
            // 
            // lblFtp1
            // 
            this.lblFtp1.AutoSize = true;
            this.lblFtp1.Location = new System.Drawing.Point(16, 50);
            this.lblFtp1.Name = "lblFtp1";
            this.lblFtp1.Text = "站点网址:";
            // 
            // txtFtpUrl
            // 
            this.txtFtpUrl.Location = new System.Drawing.Point(90, 47);
            this.txtFtpUrl.Name = "txtFtpUrl";
            this.txtFtpUrl.Size = new System.Drawing.Size(220, 21);
            this.txtFtpUrl.TabIndex = 1;
            // 
            // lblFtp2
            // 
            this.lblFtp2.AutoSize = true;
            this.lblFtp2.Location = new System.Drawing.Point(16, 80);
            this.lblFtp2.Name = "lblFtp2";
            this.lblFtp2.Text = "用户:";
            // 
            // txtFtpUser
            // 
            this.txtFtpUser.Location = new System.Drawing.Point(90, 77);
            this.txtFtpUser.Name = "txtFtpUser";
            this.txtFtpUser.Size = new System.Drawing.Size(220, 21);
            this.txtFtpUser.TabIndex = 2;
            // 
            // lblFtp3
            // 
            this.lblFtp3.AutoSize = true;
            this.lblFtp3.Location = new System.Drawing.Point(16, 110);
            this.lblFtp3.Name = "lblFtp3";
            this.lblFtp3.Text = "口令:";
            // 
            // txtFtpPass
            // 
            this.txtFtpPass.Location = new System.Drawing.Point(90, 107);
            this.txtFtpPass.Name = "txtFtpPass";
            this.txtFtpPass.Size = new System.Drawing.Size(220, 21);
            this.txtFtpPass.TabIndex = 3;
            this.txtFtpPass.PasswordChar = '*';
            // 
            // cmdFtpSave
            // 
            this.cmdFtpSave.Location = new System.Drawing.Point(330, 15);
            this.cmdFtpSave.Name = "cmdFtpSave";
            this.cmdFtpSave.Size = new System.Drawing.Size(90, 28);
            this.cmdFtpSave.TabIndex = 4;
            this.cmdFtpSave.Text = "保存";
            this.cmdFtpSave.UseVisualStyleBackColor = true;
            this.cmdFtpSave.Click += new System.EventHandler(this.cmdFtpSave_Click);
            // 
            // cmdFtpTest
            // 
            this.cmdFtpTest.Location = new System.Drawing.Point(330, 47);
            this.cmdFtpTest.Name = "cmdFtpTest";
            this.cmdFtpTest.Size = new System.Drawing.Size(90, 28);
            this.cmdFtpTest.TabIndex = 5;
            this.cmdFtpTest.Text = "测试";
            this.cmdFtpTest.UseVisualStyleBackColor = true;
            this.cmdFtpTest.Click += new System.EventHandler(this.cmdFtpTest_Click);
            // 
            // lvFtp
            // 
            this.lvFtp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            new System.Windows.Forms.ColumnHeader() { Text = "网址", Width = 200 },
            new System.Windows.Forms.ColumnHeader() { Text = "用户", Width = 100 },
            new System.Windows.Forms.ColumnHeader() { Text = "状态", Width = 80 }});
            this.lvFtp.FullRowSelect = true;
            this.lvFtp.GridLines = true;
            this.lvFtp.Location = new System.Drawing.Point(16, 140);
            this.lvFtp.Name = "lvFtp";
            this.lvFtp.Size = new System.Drawing.Size(404, 60);
            this.lvFtp.TabIndex = 6;
            this.lvFtp.UseCompatibleStateImageBehavior = false;
            this.lvFtp.View = System.Windows.Forms.View.Details;
            // 
            // lblFtpDir
            // 
            this.lblFtpDir.AutoSize = true;
            this.lblFtpDir.Location = new System.Drawing.Point(440, 20);
            this.lblFtpDir.Name = "lblFtpDir";
            this.lblFtpDir.Text = "站点文件夹:";
            // 
            // chkFtpDirs
            // 
            this.chkFtpDirs.CheckOnClick = true;
            this.chkFtpDirs.Location = new System.Drawing.Point(440, 40);
            this.chkFtpDirs.Name = "chkFtpDirs";
            this.chkFtpDirs.Size = new System.Drawing.Size(180, 116);
            this.chkFtpDirs.TabIndex = 7;
            // 
            // txtNewDir
            // 
            this.txtNewDir.Location = new System.Drawing.Point(440, 166);
            this.txtNewDir.Name = "txtNewDir";
            this.txtNewDir.Size = new System.Drawing.Size(180, 21);
            this.txtNewDir.TabIndex = 8;
            // 
            // cmdDirSave
            // 
            this.cmdDirSave.Location = new System.Drawing.Point(530, 192);
            this.cmdDirSave.Name = "cmdDirSave";
            this.cmdDirSave.Size = new System.Drawing.Size(90, 28);
            this.cmdDirSave.TabIndex = 9;
            this.cmdDirSave.Text = "保存目录";
            this.cmdDirSave.UseVisualStyleBackColor = true;
            this.cmdDirSave.Click += new System.EventHandler(this.cmdDirSave_Click);
            // 
            // lblPrint0
            // 
            this.lblPrint0.AutoSize = true;
            this.lblPrint0.Location = new System.Drawing.Point(16, 20);
            this.lblPrint0.Name = "lblPrint0";
            this.lblPrint0.Text = "打印机:";
            // 
            // cmbPrintName
            // 
            this.cmbPrintName.Location = new System.Drawing.Point(90, 17);
            this.cmbPrintName.Name = "cmbPrintName";
            this.cmbPrintName.Size = new System.Drawing.Size(260, 20);
            this.cmbPrintName.TabIndex = 10;
            this.cmbPrintName.SelectedIndexChanged += new System.EventHandler(this.cmbPrintName_SelectedIndexChanged);
            // 
            // lblPrint1
            // 
            this.lblPrint1.AutoSize = true;
            this.lblPrint1.Location = new System.Drawing.Point(16, 50);
            this.lblPrint1.Name = "lblPrint1";
            this.lblPrint1.Text = "端口:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(90, 47);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(260, 21);
            this.txtPort.TabIndex = 11;
            // 
            // lblPrint2
            // 
            this.lblPrint2.AutoSize = true;
            this.lblPrint2.Location = new System.Drawing.Point(16, 80);
            this.lblPrint2.Name = "lblPrint2";
            this.lblPrint2.Text = "纸张大小:";
            // 
            // cmbPageSize
            // 
            this.cmbPageSize.Location = new System.Drawing.Point(90, 77);
            this.cmbPageSize.Name = "cmbPageSize";
            this.cmbPageSize.Size = new System.Drawing.Size(260, 20);
            this.cmbPageSize.TabIndex = 12;
            // 
            // cmdPrintSave
            // 
            this.cmdPrintSave.Location = new System.Drawing.Point(370, 15);
            this.cmdPrintSave.Name = "cmdPrintSave";
            this.cmdPrintSave.Size = new System.Drawing.Size(90, 28);
            this.cmdPrintSave.TabIndex = 13;
            this.cmdPrintSave.Text = "保存";
            this.cmdPrintSave.UseVisualStyleBackColor = true;
            this.cmdPrintSave.Click += new System.EventHandler(this.cmdPrintSave_Click);
            // 
            // lvPrint
            // 
            this.lvPrint.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            new System.Windows.Forms.ColumnHeader() { Text = "端口", Width = 100 },
            new System.Windows.Forms.ColumnHeader() { Text = "打印机", Width = 260 },
            new System.Windows.Forms.ColumnHeader() { Text = "纸张", Width = 100 },
            new System.Windows.Forms.ColumnHeader() { Text = "状态", Width = 100 }});
            this.lvPrint.FullRowSelect = true;
            this.lvPrint.GridLines = true;
            this.lvPrint.Location = new System.Drawing.Point(16, 110);
            this.lvPrint.Name = "lvPrint";
            this.lvPrint.Size = new System.Drawing.Size(604, 110);
            this.lvPrint.TabIndex = 14;
            this.lvPrint.UseCompatibleStateImageBehavior = false;
            this.lvPrint.View = System.Windows.Forms.View.Details;
            // 
            // lblLoca0
            // 
            this.lblLoca0.AutoSize = true;
            this.lblLoca0.Location = new System.Drawing.Point(16, 20);
            this.lblLoca0.Name = "lblLoca0";
            this.lblLoca0.Text = "名称:";
            // 
            // txtDirName
            // 
            this.txtDirName.Location = new System.Drawing.Point(100, 17);
            this.txtDirName.Name = "txtDirName";
            this.txtDirName.Size = new System.Drawing.Size(220, 21);
            this.txtDirName.TabIndex = 15;
            // 
            // lblLoca1
            // 
            this.lblLoca1.AutoSize = true;
            this.lblLoca1.Location = new System.Drawing.Point(16, 48);
            this.lblLoca1.Name = "lblLoca1";
            this.lblLoca1.Text = "本地文件夹:";
            // 
            // txtDirPath
            // 
            this.txtDirPath.Location = new System.Drawing.Point(100, 45);
            this.txtDirPath.Name = "txtDirPath";
            this.txtDirPath.Size = new System.Drawing.Size(220, 21);
            this.txtDirPath.TabIndex = 16;
            // 
            // lblLoca2
            // 
            this.lblLoca2.AutoSize = true;
            this.lblLoca2.Location = new System.Drawing.Point(16, 76);
            this.lblLoca2.Name = "lblLoca2";
            this.lblLoca2.Text = "打印端口:";
            // 
            // cmbPort
            // 
            this.cmbPort.Location = new System.Drawing.Point(100, 73);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(220, 21);
            this.cmbPort.TabIndex = 17;
            // 
            // lblLoca3
            // 
            this.lblLoca3.AutoSize = true;
            this.lblLoca3.Location = new System.Drawing.Point(16, 104);
            this.lblLoca3.Name = "lblLoca3";
            this.lblLoca3.Text = "站点文件夹:";
            // 
            // cmbFtpDir
            // 
            this.cmbFtpDir.Location = new System.Drawing.Point(100, 101);
            this.cmbFtpDir.Name = "cmbFtpDir";
            this.cmbFtpDir.Size = new System.Drawing.Size(220, 21);
            this.cmbFtpDir.TabIndex = 18;
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Location = new System.Drawing.Point(326, 42);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(60, 24);
            this.cmdBrowse.TabIndex = 19;
            this.cmdBrowse.Text = "浏览";
            this.cmdBrowse.UseVisualStyleBackColor = true;
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // chkAutoAdd
            // 
            this.chkAutoAdd.Location = new System.Drawing.Point(100, 130);
            this.chkAutoAdd.Name = "chkAutoAdd";
            this.chkAutoAdd.TabIndex = 20;
            this.chkAutoAdd.Text = "自动添加到文件列表";
            this.chkAutoAdd.AutoSize = true;
            // 
            // cmdLocaSave
            // 
            this.cmdLocaSave.Location = new System.Drawing.Point(400, 15);
            this.cmdLocaSave.Name = "cmdLocaSave";
            this.cmdLocaSave.Size = new System.Drawing.Size(90, 28);
            this.cmdLocaSave.TabIndex = 21;
            this.cmdLocaSave.Text = "保存";
            this.cmdLocaSave.UseVisualStyleBackColor = true;
            this.cmdLocaSave.Click += new System.EventHandler(this.cmdLocaSave_Click);
            // 
            // lblLoca4
            // 
            this.lblLoca4.AutoSize = true;
            this.lblLoca4.Location = new System.Drawing.Point(400, 78);
            this.lblLoca4.Name = "lblLoca4";
            this.lblLoca4.Text = "文件类型:";
            // 
            // txtFileList
            // 
            this.txtFileList.Location = new System.Drawing.Point(470, 75);
            this.txtFileList.Name = "txtFileList";
            this.txtFileList.Size = new System.Drawing.Size(150, 21);
            this.txtFileList.TabIndex = 22;
            // 
            // chkAutoLook
            // 
            this.chkAutoLook.Location = new System.Drawing.Point(400, 105);
            this.chkAutoLook.Name = "chkAutoLook";
            this.chkAutoLook.TabIndex = 23;
            this.chkAutoLook.Text = "登录后监视目录";
            this.chkAutoLook.AutoSize = true;
            // 
            // cmdStartSave
            // 
            this.cmdStartSave.Location = new System.Drawing.Point(530, 128);
            this.cmdStartSave.Name = "cmdStartSave";
            this.cmdStartSave.Size = new System.Drawing.Size(90, 28);
            this.cmdStartSave.TabIndex = 24;
            this.cmdStartSave.Text = "保存设置";
            this.cmdStartSave.UseVisualStyleBackColor = true;
            this.cmdStartSave.Click += new System.EventHandler(this.cmdStartSave_Click);
            // 
            // lvLocaDir
            // 
            this.lvLocaDir.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            new System.Windows.Forms.ColumnHeader() { Text = "名称", Width = 100 },
            new System.Windows.Forms.ColumnHeader() { Text = "本地文件夹", Width = 200 },
            new System.Windows.Forms.ColumnHeader() { Text = "打印端口", Width = 90 },
            new System.Windows.Forms.ColumnHeader() { Text = "站点文件夹", Width = 110 },
            new System.Windows.Forms.ColumnHeader() { Text = "自动添加", Width = 70 }});
            this.lvLocaDir.FullRowSelect = true;
            this.lvLocaDir.GridLines = true;
            this.lvLocaDir.Location = new System.Drawing.Point(16, 160);
            this.lvLocaDir.Name = "lvLocaDir";
            this.lvLocaDir.Size = new System.Drawing.Size(604, 100);
            this.lvLocaDir.TabIndex = 25;
            this.lvLocaDir.UseCompatibleStateImageBehavior = false;
            this.lvLocaDir.View = System.Windows.Forms.View.Details;
            // 
            // frmSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 300);
            this.Controls.Add(this.tabSet);
            this.Name = "frmSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.frmSet_Load);
            this.tabSet.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabSet;
        private System.Windows.Forms.TabPage tabFtp;
        private System.Windows.Forms.TabPage tabPrint;
        private System.Windows.Forms.TabPage tabLocaDir;
        private System.Windows.Forms.Label lblFtp0;
        private System.Windows.Forms.TextBox txtFtpName;
        private System.Windows.Forms.Label lblFtp1;
        private System.Windows.Forms.TextBox txtFtpUrl;
        private System.Windows.Forms.Label lblFtp2;
        private System.Windows.Forms.TextBox txtFtpUser;
        private System.Windows.Forms.Label lblFtp3;
        private System.Windows.Forms.TextBox txtFtpPass;
        private System.Windows.Forms.Button cmdFtpSave;
        private System.Windows.Forms.Button cmdFtpTest;
        private System.Windows.Forms.ListView lvFtp;
        private System.Windows.Forms.Label lblFtpDir;
        private System.Windows.Forms.CheckedListBox chkFtpDirs;
        private System.Windows.Forms.TextBox txtNewDir;
        private System.Windows.Forms.Button cmdDirSave;
        private System.Windows.Forms.Label lblPrint0;
        private System.Windows.Forms.ComboBox cmbPrintName;
        private System.Windows.Forms.Label lblPrint1;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblPrint2;
        private System.Windows.Forms.ComboBox cmbPageSize;
        private System.Windows.Forms.Button cmdPrintSave;
        private System.Windows.Forms.ListView lvPrint;
        private System.Windows.Forms.Label lblLoca0;
        private System.Windows.Forms.TextBox txtDirName;
        private System.Windows.Forms.Label lblLoca1;
        private System.Windows.Forms.TextBox txtDirPath;
        private System.Windows.Forms.Label lblLoca2;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Label lblLoca3;
        private System.Windows.Forms.ComboBox cmbFtpDir;
        private System.Windows.Forms.Button cmdBrowse;
        private System.Windows.Forms.CheckBox chkAutoAdd;
        private System.Windows.Forms.Button cmdLocaSave;
        private System.Windows.Forms.Label lblLoca4;
        private System.Windows.Forms.TextBox txtFileList;
        private System.Windows.Forms.CheckBox chkAutoLook;
        private System.Windows.Forms.Button cmdStartSave;
        private System.Windows.Forms.ListView lvLocaDir;
    }
}
