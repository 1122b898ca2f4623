/*
 * Checks that the registration form shows the CPU id and refuses a wrong serial with a message,
 * leaving the program unregistered. It then checks that clearing empties the guid file and the
 * user name.
 */
using System.Windows.Forms;
using Xunit;

namespace RPC.Tests
{
    [Collection("site")]
    public class SysRegTests
    {
        readonly Site site;
        public SysRegTests(Site site) { this.site = site; }

        [Fact]
        public void AWrongSerialIsRefusedAndClearingLeavesTheProgramUnregistered()
        {
            site.Fresh(false);
            using (frmSysReg f = new frmSysReg())
            {
                Assert.Equal(StaticSteup.CPUid, Ui.Get<TextBox>(f, "txtCPUid").Text);
                Ui.Get<TextBox>(f, "txtName").Text = "n";
                Ui.Get<TextBox>(f, "txtSn").Text = "123-456-789-ABC-DEF-0";
                // The refusal comes back as the message text, a bar, then the caption.
                Assert.Contains("注册码错误,注册没有成功!|软件注册", Ui.Click(f, "cmdReg_Click"));
                Assert.False(StaticSteup.State);
                Assert.Equal("未注册", Ui.Get<Label>(f, "lblState").Text);
                Ui.Click(f, "cmdClear_Click");
                Assert.Equal("", staticFile.ReadTextFile(staticFile.AppPath + "FMTdata\\guid.VXD"));
                Assert.Equal("", StaticSteup.UserName);
            }
        }
    }
}
