/*
 * Tests of the login dialog and of cancelling the first login: message texts are captured as
 * text|caption, and a successful login must set staticApp's name and password.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RPC.Tests
{
    [Collection("site")]
    public class LoginTests
    {
        readonly Site site;
        public LoginTests(Site site) { this.site = site; }

        /// <summary>
        /// The handler is called directly on an unshown form, and any message boxes it raises are
        /// returned.
        /// </summary>
        static System.Collections.Generic.List<string> Login(string user, string pass)
        {
            frmUserLogin f = new frmUserLogin();
            Ui.Get<TextBox>(f, "txtUser").Text = user;
            Ui.Get<TextBox>(f, "txtPass").Text = pass;
            return Ui.Answer(() => Ui.Click(f, "cmdLogin_Click"));
        }

        [Fact]
        public void TheRightPasswordLogsIn()
        {
            site.Fresh(true);
            // A successful login raises no message at all.
            Assert.Empty(Login("admin", "adminpw"));
            Assert.Equal("admin", staticApp.Admin_Name);
            Assert.Equal("adminpw", staticApp.Admin_Pass);
        }

        [Fact]
        public void AWrongPasswordIsRefusedWithAMessage()
        {
            site.Fresh(true);
            Assert.Contains("用户名或口令错误!|登录失败", Login("admin", "wrong"));
            // A refused login leaves both login values empty.
            Assert.Equal("", staticApp.Admin_Name);
            Assert.Equal("", staticApp.Admin_Pass);
        }

        [Fact]
        public void CancellingTheFirstLoginEndsTheProgram()
        {
            site.Fresh(true);
            frmClient main = new frmClient();
            bool ended = true;
            // Should the window stay open, it is closed for real after a while and the test fails.
            System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer { Interval = 8000 };
            guard.Tick += (s, e) => { guard.Stop(); ended = false; Ui.Set(main, "ExitOK", true); main.Close(); };
            guard.Start();
            // Application.Run shows the main window; the second argument clicks Cancel on the
            // login dialog it opens. The message must read "没有登录" with an empty caption.
            var texts = Ui.Answer(() => Application.Run(main), f => Ui.Click(f, "cmdCancel_Click"));
            // Stopping the guard keeps it from firing during a later test.
            guard.Stop();
            Assert.Contains("没有登录|", texts);
            Assert.True(ended);
        }
    }
}
