using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RPC.Tests
{
    /// <summary>
    /// All test classes in this collection share one Site fixture, and so one site process and root
    /// folder.
    /// </summary>
    [Collection("site")]
    public class SetTests : IDisposable
    {
        readonly Site site;
        frmClient main;
        frmSet set;
        public SetTests(Site site) { this.site = site; }

        /// <summary>
        /// The main window goes through Ui.Close because its own closing would only hide it to the
        /// tray; set stays null if Open never assigned it.
        /// </summary>
        public void Dispose()
        {
            if (set != null) set.Dispose();
            Ui.Close(main);
        }

        /// <summary>
        /// Fresh clears the admin name and password, so they must be set after it.
        /// </summary>
        frmSet Open(bool withSite)
        {
            site.Fresh(withSite);
            staticApp.Admin_Name = "admin"; staticApp.Admin_Pass = "adminpw";
            main = new frmClient();
            set = new frmSet();
            Assert.Empty(Ui.Answer(() => set.Show()));
            return set;
        }

        /// <summary>
        /// A wrong name makes GetField return null, so the call fails with a null reference.
        /// </summary>
        static T C<T>(frmSet f, string name) { return Ui.Get<T>(f, name); }

        [Fact]
        public void ASavedSiteBecomesCurrentGetsItsFilesAndItsChosenFolders()
        {
            frmSet f = Open(false);
            // A printer saved before the site is what belvenix.print2 is expected to hold, as
            // port|name|size.
            staticData.SavePrintInMdb("P1", "A4", "LPT1:");
            C<TextBox>(f, "txtFtpName").Text = "print2";
            C<TextBox>(f, "txtFtpUrl").Text = site.Url;
            C<TextBox>(f, "txtFtpUser").Text = "site";
            C<TextBox>(f, "txtFtpPass").Text = "sitepw";
            Assert.Empty(Ui.Click(f, "cmdFtpSave_Click"));
            // With no current site, saving this one makes it the start site, and the third column
            // of its list row shows the connected text.
            Assert.Equal("print2", staticData.GetStartValue("StartFtpName"));
            Assert.Equal("接通", C<ListView>(f, "lvFtp").Items[0].SubItems[2].Text);
            Assert.Equal("PrinterPrn`PrinterPrt`PrinterPlt", File.ReadAllText(Path.Combine(site.Root, "print2.belvenix")));
            Assert.Equal("LPT1:|P1|A4", File.ReadAllText(Path.Combine(site.Root, "belvenix.print2")));
            // Each message comes back as its text, a bar, then the box caption.
            Assert.Contains("接通|测试", Ui.Click(f, "cmdFtpTest_Click"));

            // Saving with PRINTERPRN checked and a new folder named creates that folder in the
            // site root. The table, the file, the checked items and the combo all end up with
            // exactly those two folders.
            CheckedListBox dirs = C<CheckedListBox>(f, "chkFtpDirs");
            dirs.SetItemChecked(dirs.Items.IndexOf("PRINTERPRN"), true);
            C<TextBox>(f, "txtNewDir").Text = "Scans";
            Assert.Empty(Ui.Click(f, "cmdDirSave_Click"));
            Assert.True(Directory.Exists(Path.Combine(site.Root, "Scans")));
            Assert.Equal(new[] { "PRINTERPRN", "Scans" }, staticData.RkA("Select * from FtpDirLib where look=1 and ftpName='print2' order by DirName", "DirName"));
            Assert.Equal("PRINTERPRN`Scans", File.ReadAllText(Path.Combine(site.Root, "print2.belvenix")));
            Assert.Equal(new[] { "PRINTERPRN", "Scans" }, dirs.CheckedItems.Cast<string>().OrderBy(x => x).ToArray());
            Assert.Equal(2, C<ComboBox>(f, "cmbFtpDir").Items.Count);
        }

        [Fact]
        public void APrinterIsSavedOnceAndListed()
        {
            frmSet f = Open(false);
            C<ComboBox>(f, "cmbPrintName").Text = "P1";
            C<TextBox>(f, "txtPort").Text = "LPT1:";
            C<ComboBox>(f, "cmbPageSize").Text = "A4";
            Ui.Click(f, "cmdPrintSave_Click");
            C<ComboBox>(f, "cmbPageSize").Text = "A3";
            // The second save keeps the name and port and changes only the page size, so the one
            // row is updated rather than duplicated.
            Ui.Click(f, "cmdPrintSave_Click");
            DataTable dt = staticData.Rt("Select * from PrinterLib");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("A3", dt.Rows[0]["PageSize"]);
            Assert.Equal("P1", C<ListView>(f, "lvPrint").Items[0].SubItems[1].Text);
            Assert.Equal(new object[] { "LPT1:|P1|A3" }, C<ComboBox>(f, "cmbPort").Items.Cast<object>().ToArray());
        }

        [Fact]
        public void AnUploadFolderAndTheFileSettingsAreSaved()
        {
            frmSet f = Open(true);
            staticData.SaveLookDirsInDataBase("PRINTERPRN", 1);
            staticData.SavePrintInMdb("P1", "A4", "LPT1:");
            // Running the load handler again fills the port and folder combos with the printer and
            // folder saved after the form was shown, so index 0 exists.
            Ui.Click(f, "frmSet_Load");
            C<TextBox>(f, "txtDirName").Text = "local1";
            C<TextBox>(f, "txtDirPath").Text = "/tmp/local1";
            C<ComboBox>(f, "cmbPort").SelectedIndex = 0;
            C<ComboBox>(f, "cmbFtpDir").SelectedIndex = 0;
            C<CheckBox>(f, "chkAutoAdd").Checked = true;
            Assert.Empty(Ui.Click(f, "cmdLocaSave_Click"));
            DataRow r = staticData.Rr("Select * from LocaDirLib where dirName='local1'");
            // Sqlite returns the checkbox's integer as a long, hence 1L.
            Assert.Equal(new object[] { "/tmp/local1", "LPT1:", "PRINTERPRN", "print1", 1L },
                new[] { r["dirpath"], r["printport"], r["ftpDirname"], r["FtpName"], r["AutoAddInFileList"] });
            Assert.Equal("/tmp/local1", C<ListView>(f, "lvLocaDir").Items["local1"].SubItems[1].Text);

            // The semicolon and single quote check that the text is stored verbatim.
            C<TextBox>(f, "txtFileList").Text = "prn;o'k";
            C<CheckBox>(f, "chkAutoLook").Checked = true;
            Ui.Click(f, "cmdStartSave_Click");
            Assert.Equal("prn;o'k", staticData.GetStartValue("FileListName"));
            Assert.Equal("1", staticData.GetStartValue("AutoLookLock"));
        }

        [Fact]
        public void TheUploadButtonOpensTheUploadFolderTab()
        {
            frmSet f = Open(true);
            // The upload button opens a second settings window, found as the open frmSet other
            // than f; it must show the third tab.
            Ui.Answer(() => Ui.Call(main, "toolUpdateFile_Click", main, EventArgs.Empty));
            frmSet shown = Application.OpenForms.OfType<frmSet>().First(x => x != f);
            Assert.Equal(2, Ui.Get<TabControl>(shown, "tabSet").SelectedIndex);
            shown.Dispose();
        }
    }
}
