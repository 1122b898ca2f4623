/*
 * Login dialog whose Login button, also the form's AcceptButton, verifies the typed name and
 * password through staticFtp, and whose Cancel button, also the CancelButton for Escape, only
 * closes it.
 */
using System;
using System.Windows.Forms;

namespace RPC
{
    public partial class frmUserLogin : Form
    {
        public frmUserLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the user against the current print site; only a success sets the login values.
        /// </summary>
        private void cmdLogin_Click(object sender, EventArgs e)
        {
            staticFtp.LoadFtp(staticData.GetStartValue("StartFtpName"));
            // The user name is trimmed both for the check and when stored, but the password is
            // used exactly as typed. A failed attempt leaves the dialog open for another try.
            if (staticFtp.LogInFtpFromClient(txtUser.Text.Trim(), txtPass.Text))
            {
                staticApp.Admin_Name = txtUser.Text.Trim();
                staticApp.Admin_Pass = txtPass.Text;
                this.Close();
            }
            else
            {
                MessageBox.Show("用户名或口令错误!", "登录失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
