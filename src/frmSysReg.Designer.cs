namespace RPC
{
    partial class frmSysReg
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblUserOffice = new System.Windows.Forms.Label();
            this.lblUserTime = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.txtCPUid = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtOffice = new System.Windows.Forms.TextBox();
            this.txtSn = new System.Windows.Forms.TextBox();
            this.cmdReg = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 24);
            this.label1.Name = "label1";
            this.label1.Text = "机器码:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 54);
            this.label2.Name = "label2";
            this.label2.Text = "注册用户:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 78);
            this.label3.Name = "label3";
            this.label3.Text = "办理处:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 102);
            this.label4.Name = "label4";
            this.label4.Text = "注册日期:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 126);
            this.label5.Name = "label5";
            this.label5.Text = "注册状态:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 162);
            this.label6.Name = "label6";
            this.label6.Text = "用户姓名:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(24, 192);
            this.label7.Name = "label7";
            this.label7.Text = "办理处:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 222);
            this.label8.Name = "label8";
            this.label8.Text = "注册码:";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(100, 54);
            this.lblUserName.Name = "lblUserName";
            // 
            // lblUserOffice
            // 
            this.lblUserOffice.AutoSize = true;
            this.lblUserOffice.Location = new System.Drawing.Point(100, 78);
            this.lblUserOffice.Name = "lblUserOffice";
            // 
            // lblUserTime
            // 
            this.lblUserTime.AutoSize = true;
            this.lblUserTime.Location = new System.Drawing.Point(100, 102);
            this.lblUserTime.Name = "lblUserTime";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(100, 126);
            this.lblState.Name = "lblState";
            // 
            // txtCPUid
            // 
            this.txtCPUid.Location = new System.Drawing.Point(100, 21);
            this.txtCPUid.Name = "txtCPUid";
            this.txtCPUid.ReadOnly = true;
            this.txtCPUid.Size = new System.Drawing.Size(220, 21);
            this.txtCPUid.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(100, 159);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 21);
            this.txtName.TabIndex = 1;
            // 
            // txtOffice
            // 
            this.txtOffice.Location = new System.Drawing.Point(100, 189);
            this.txtOffice.Name = "txtOffice";
            this.txtOffice.Size = new System.Drawing.Size(220, 21);
            this.txtOffice.TabIndex = 2;
            // 
            // txtSn
            // 
            this.txtSn.Location = new System.Drawing.Point(100, 219);
            this.txtSn.Name = "txtSn";
            this.txtSn.Size = new System.Drawing.Size(220, 21);
            this.txtSn.TabIndex = 3;
            // 
            // cmdReg
            // 
            this.cmdReg.Location = new System.Drawing.Point(24, 258);
            this.cmdReg.Name = "cmdReg";
            this.cmdReg.Size = new System.Drawing.Size(90, 28);
            this.cmdReg.TabIndex = 4;
            this.cmdReg.Text = "注册";
            this.cmdReg.UseVisualStyleBackColor = true;
            this.cmdReg.Click += new System.EventHandler(this.cmdReg_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(124, 258);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(90, 28);
            this.cmdClear.TabIndex = 5;
            this.cmdClear.Text = "清除注册";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(224, 258);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(90, 28);
            this.cmdClose.TabIndex = 6;
            this.cmdClose.Text = "关闭";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // frmSysReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 304);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblUserOffice);
            this.Controls.Add(this.lblUserTime);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.txtCPUid);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtOffice);
            this.Controls.Add(this.txtSn);
            this.Controls.Add(this.cmdReg);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.cmdClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSysReg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件注册";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblUserOffice;
        private System.Windows.Forms.Label lblUserTime;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TextBox txtCPUid;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtOffice;
        private System.Windows.Forms.TextBox txtSn;
        private System.Windows.Forms.Button cmdReg;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Button cmdClose;
    }
}
