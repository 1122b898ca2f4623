/*
 * UI tests of the main client window against the shared site. Each test logs in through staticApp,
 * points an upload folder at a site folder, and then calls private handlers through Ui in place of
 * real timer ticks and clicks. They cover scanning by file type, automatic and manual upload with
 * name clashes, deletion, the history view, saved column widths and hiding to the tray. Program
 * state sits in static classes and the site, so every test begins with Open, which calls
 * site.Fresh.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RPC.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, which matters because they share
    /// the site and static program state.
    /// </summary>
    [Collection("site")]
    public class ClientTests : IDisposable
    {
        readonly Site site;
        string up;
        frmClient main;
        public ClientTests(Site site) { this.site = site; }

        /// <summary>
        /// xUnit calls this after each test, closing the window that Open created.
        /// </summary>
        public void Dispose()
        {
            Ui.Close(main);
        }

        /// <summary>
        /// A logged-in main window whose upload folder "local1" adds files for the site folder
        /// PRINTERPRN, as the folder chooser names it.
        /// </summary>
        frmClient Open()
        {
            site.Fresh(true);
            // A new GUID-named folder per test keeps files from one test out of another's scan.
            up = Path.Combine(Path.GetTempPath(), "rpcup" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(up);
            Assert.True(staticData.SaveLocaDirInDataBase("local1", up, "LPT1:", "PRINTERPRN", 1));
            // These are the credentials that LoginTests shows are accepted after Fresh(true).
            // Setting them directly skips the login dialog.
            staticApp.Admin_Name = "admin"; staticApp.Admin_Pass = "adminpw";
            main = new frmClient();
            // The list holds message texts as text|caption. Showing the window must raise exactly
            // this message, which says an expired edition cannot automate, with an empty caption.
            Assert.Contains("过期版不能进行自动化!|", Ui.Answer(() => main.Show()));
            return main;
        }

        ListView List(frmClient f) { return Ui.Get<ListView>(f, "lvFileList"); }

        /// <summary>
        /// The tick handler is called directly after LookDirNumber is reset to 0; the tests rely on
        /// such a tick scanning the folder at once.
        /// </summary>
        void Scan(frmClient f)
        {
            Ui.Set(f, "LookDirNumber", 0);
            Ui.Click(f, "timeLookDir_Tick");
        }

        [Fact]
        public void TheWindowShowsTheSiteAndUserAfterLogin()
        {
            frmClient f = Open();
            StatusStrip bar = Ui.Get<StatusStrip>(f, "sBar");
            // Status item 0 reads site name with its URL in brackets, and item 1 reads the
            // logged-in user.
            Assert.Equal("print1(" + site.Url + ")", bar.Items[0].Text);
            Assert.Equal("admin", bar.Items[1].Text);
            Assert.Contains("[print1]", f.Text);
        }

        [Fact]
        public void AScanAddsNewFilesOfTheListedTypesOnly()
        {
            frmClient f = Open();
            File.WriteAllText(Path.Combine(up, "a.prn"), "A");
            File.WriteAllText(Path.Combine(up, "b.prt"), "B");
            File.WriteAllText(Path.Combine(up, "c.txt"), "C");
            Ui.Click(f, "toolLookDir_Click");
            // Once monitoring is on, the button offers to stop monitoring.
            Assert.Equal("停止监视", Ui.Get<ToolStripButton>(f, "toolLookDir").Text);
            Scan(f);
            Assert.Equal(new[] { "a.prn", "b.prt" }, List(f).Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(x => x).ToArray());
            // The FILE column holds a backtick-separated record that ends in the file name; this
            // exact value is expected for the settings given in Open.
            Assert.Equal("LPT1!mh!`admin`A4`page1`a.prn", staticData.Rk("Select * from FileLib where fname='a.prn'", "FILE"));
            // A second scan must not add rows again for files already listed.
            Scan(f);
            Assert.Equal(2, staticData.Rt("Select * from FileLib").Rows.Count);
        }

        [Fact]
        public void AutoUploadPutsOnePendingFileOnTheSitePerTick()
        {
            frmClient f = Open();
            File.WriteAllText(Path.Combine(up, "a.prn"), "print data");
            Scan(f);
            // The row's Name is the file's fid, which is used below to find its database row.
            string fid = List(f).Items[0].Name;
            Ui.Click(f, "toolLookUpdate_Click");
            Ui.Click(f, "timeLookUpdate_Tick");
            string file = staticData.Rk("Select * from FileLib where fid='" + fid + "'", "FILE");
            // The site folder named PRINTERPRN stores the upload under PrinterPrn as fid`FILE.
            Assert.Equal("print data", File.ReadAllText(Path.Combine(site.Root, "PrinterPrn", fid + "`" + file)));
            // A successful upload sets updateok to 1 and column 8 to the text meaning uploaded.
            Assert.Equal("1", staticData.Rk("Select * from FileLib where fid='" + fid + "'", "updateok"));
            Assert.Equal("已上传", List(f).Items[fid].SubItems[8].Text);
        }

        [Fact]
        public void AutoUploadPassesOverRowsThatClashOrFailAndUploadsTheNext()
        {
            frmClient f = Open();
            foreach (string n in new[] { "a.prn", "b.prn", "c.prn" }) File.WriteAllText(Path.Combine(up, n), n);
            Scan(f);
            ListViewItem[] rows = List(f).Items.Cast<ListViewItem>().ToArray();
            string file = staticData.Rk("Select * from FileLib where fid='" + rows[0].Name + "'", "FILE");
            // Putting a file at row 0's target name forces a clash, and deleting row 1's local
            // file makes its upload fail.
            File.WriteAllText(Path.Combine(site.Root, "PrinterPrn", rows[0].Name + "`" + file), "other");
            File.Delete(Path.Combine(up, rows[1].Text));
            Ui.Click(f, "toolLookUpdate_Click");
            int errors = 0;
            // The Counts of what the three Ui.Click calls return are summed. Only one must be
            // reported, from the missing file, while the clash is shown in the row instead.
            for (int t = 0; t < 3; t++) errors += Ui.Click(f, "timeLookUpdate_Tick").Count;
            Assert.Equal(1, errors);
            Assert.Equal("重名不上传", rows[0].SubItems[8].Text);
            Assert.Equal("已上传", rows[2].SubItems[8].Text);
        }

        [Fact]
        public void HandUploadSendsTheSelectedRowAndRefusesANameAlreadyThere()
        {
            frmClient f = Open();
            File.WriteAllText(Path.Combine(up, "a.prn"), "A");
            Scan(f);
            ListViewItem row = List(f).Items[0];
            row.Selected = true;
            Ui.Click(f, "toolHandUpdate_Click");
            Assert.Equal("已上传", row.SubItems[8].Text);
            // The first upload left the file on the site, so sending the same row again gives the
            // clash text.
            Ui.Click(f, "toolHandUpdate_Click");
            Assert.Equal("重名不上传", row.SubItems[8].Text);
        }

        [Fact]
        public void DeleteRemovesTheLocalFileAndItsRow()
        {
            frmClient f = Open();
            File.WriteAllText(Path.Combine(up, "a.prn"), "A");
            Scan(f);
            List(f).Items[0].Selected = true;
            Ui.Click(f, "toolDeleteFile_Click");
            Assert.False(File.Exists(Path.Combine(up, "a.prn")));
            Assert.Equal(0, staticData.Rt("Select * from FileLib").Rows.Count);
            Assert.Empty(List(f).Items);
        }

        [Fact]
        public void HistoryShowsUploadedRowsInGreenAndPendingHidesThem()
        {
            frmClient f = Open();
            File.WriteAllText(Path.Combine(up, "a.prn"), "A");
            File.WriteAllText(Path.Combine(up, "b.prn"), "B");
            Scan(f);
            List(f).Items.Cast<ListViewItem>().First(i => i.Text == "a.prn").Selected = true;
            Ui.Click(f, "toolHandUpdate_Click");
            // The first click shows history: all rows, with uploaded ones in ForestGreen. The
            // second click returns to pending rows only.
            Ui.Click(f, "toolHos_Click");
            ListViewItem a = List(f).Items.Cast<ListViewItem>().First(i => i.Text == "a.prn");
            Assert.Equal(2, List(f).Items.Count);
            Assert.Equal(Color.ForestGreen, a.ForeColor);
            Ui.Click(f, "toolHos_Click");
            Assert.Equal(new[] { "b.prn" }, List(f).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        }

        [Fact]
        public void ColumnWidthsAreKeptWhenLeavingTheList()
        {
            frmClient f = Open();
            List(f).Columns[0].Width = 150;
            Ui.Click(f, "lvFileList_Leave");
            // Leaving the list saves its widths as comma-separated values, column 0 first. TrimEnd
            // plus a slash avoids a doubled separator whether or not AppPath ends in a backslash.
            Assert.StartsWith("150,48,", File.ReadAllText(staticFile.AppPath.TrimEnd('\\') + "/FMTData/LVlvFileList.Data"));
            // A new window must read the saved widths back; it is shown no login, since only the
            // handler is called.
            using (frmClient g = new frmClient())
            {
                Ui.Click(g, "toolHos_Click");
                Assert.Equal(150, List(g).Columns[0].Width);
            }
        }

        [Fact]
        public void ClosingHidesToTheTrayAndExitIsRefusedWhileWorking()
        {
            frmClient f = Open();
            // Close hides the window and shows the tray icon instead of ending it.
            f.Close();
            Assert.False(f.Visible);
            Assert.True(f.IconMenu.Visible);
            Ui.Click(f, "显示主界面SToolStripMenuItem_Click");
            Assert.True(f.Visible);
            staticApp.Runing = true;
            // While staticApp.Runing is true, the exit menu refuses with a message saying work is
            // running, and the window stays shown.
            Assert.Contains("后台正在工作，无法退出!|", Ui.Answer(() => Ui.Click(f, "退出系统XToolStripMenuItem_Click")));
            Assert.True(f.Visible);
            Assert.Contains("帮助", Ui.Answer(() => Ui.Click(f, "toolHelp_Click"))[0]);
            // Runing is static, so it is reset here to keep later tests from being refused.
            staticApp.Runing = false;
        }
    }
}
