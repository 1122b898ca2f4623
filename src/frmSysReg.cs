/*
 * Registration dialog that shows this machine's code with the stored user, office and registration
 * state. It can register the typed serial, name and office against that code, or clear the
 * registration, and it re-reads the state after either action.
 */
using System;
using System.Windows.Forms;

namespace RPC
{
    public partial class frmSysReg : Form
    {
        public frmSysReg()
        {
            InitializeComponent();
            ShowState();
        }

        /// <summary>
        /// Shows this machine's code and the registration read from the record files.
        /// </summary>
        private void ShowState()
        {
            // Init runs on every refresh, so the labels show what SaveSetupData or
            // ClearSoftRegData just wrote rather than the values read when the form opened.
            StaticSteup.Init();
            txtCPUid.Text = StaticSteup.CPUid;
            lblUserName.Text = StaticSteup.UserName;
            lblUserOffice.Text = StaticSteup.UserOffice;
            lblUserTime.Text = StaticSteup.State ? StaticSteup.UserTime : "";
            lblState.Text = StaticSteup.State ? "已注册" : "未注册";
        }

        private void cmdReg_Click(object sender, EventArgs e)
        {
            // The serial is checked against the machine's own CPUid, never a typed code, and the
            // form refreshes whether or not it succeeded.
            if (StaticSteup.SaveSetupData(txtSn.Text.Trim(), StaticSteup.CPUid, txtName.Text.Trim(), txtOffice.Text.Trim()))
                MessageBox.Show("注册成功!", "软件注册");
            else
                MessageBox.Show("注册码错误,注册没有成功!", "软件注册", MessageBoxButtons.OK, MessageBoxIcon.Error);
            ShowState();
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            StaticSteup.ClearSoftRegData();
            ShowState();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
