/*
 * A settings form with three tabs: print site connection, printers, and local upload folders. Load
 * fills each tab from the database and from the site and printer helpers. Each save button writes
 * through staticData and then reloads the lists it affects, so the combos on other tabs stay in
 * step. Every folder query keys on the site name held in StartLib, so saving a site changes which
 * rows all later loads show.
 */
using System;
using System.Windows.Forms;

namespace RPC
{
    public partial class frmSet : Form
    {
        /// <summary>
        /// The current print site's name, as the rows below are kept under it.
        /// </summary>
        const string CurrentSite = "(Select StartFtpName from StartLib where ID='belvenix')";
        /// <summary>
        /// The site folders ticked for the current print site.
        /// </summary>
        const string LookDirsSql = "Select * from FtpDirLib where look=1 and ftpName=" + CurrentSite;
        /// <summary>
        /// The five selected columns come in the same order as lvLocaDir's five headers: name,
        /// local folder, port, site folder, auto add.
        /// </summary>
        const string LocaDirsSql = "Select dirName,dirpath,printport,ftpDirname,AutoAddInFileList from LocaDirLib where FtpName=" + CurrentSite;

        public frmSet()
        {
            InitializeComponent();
        }

        internal void SelectTab(int i)
        {
            tabSet.SelectedIndex = i;
        }

        private void frmSet_Load(object sender, EventArgs e)
        {
            // The site list is filled before the current site's row is read. The text boxes are
            // set only when that row exists, so with no current site they keep their designer
            // defaults.
            staticFtp.LoadFTPNow(lvFtp);
            System.Data.DataRow dr = staticData.Rr("Select * from FtpLIB where fname=" + CurrentSite);
            if (dr != null)
            {
                txtFtpName.Text = dr["fname"].ToString().Trim();
                txtFtpUrl.Text = dr["furl"].ToString().Trim();
                txtFtpUser.Text = dr["fuser"].ToString().Trim();
                txtFtpPass.Text = dr["fpass"].ToString().Trim();
            }
            LoadFtpDirs();
            staticPrint.GetPrintList(cmbPrintName);
            staticPrint.LoadPrintList(lvPrint);
            // LoadLocaDirs refills cmbPort itself, so its place after the printer lists does not
            // depend on them.
            LoadLocaDirs();
        }

        /// <summary>
        /// Lists the site's folders; a folder kept in FtpDirLib is ticked and shown under its kept name.
        /// </summary>
        private void LoadFtpDirs()
        {
            chkFtpDirs.Items.Clear();
            string[] dirs = staticFtp.GetDirList();
            string[] look = staticData.RkA(LookDirsSql, "DirName");
            // The ticked names are read first; if the site returns no list, the box stays empty.
            if (dirs == null) return;
            foreach (string d in dirs)
            {
                if (d == "") continue;
                // Only the kept name is uppercased, so a kept "Docs" matches a listed "DOCS" and
                // is shown as "Docs", ticked.
                string old = (look == null) ? null : Array.Find(look, x => x.ToUpper() == d);
                chkFtpDirs.Items.Add(old ?? d, old != null);
            }
        }

        private void LoadLocaDirs()
        {
            staticPrint.LoadPrintList(cmbPort);
            cmbFtpDir.Items.Clear();
            staticData.LoadDataInCmb(LookDirsSql, "DirName", cmbFtpDir);
            staticData.LoadDataInLV(LocaDirsSql, lvLocaDir);
            txtFileList.Text = staticData.GetStartValue("FileListName");
            chkAutoLook.Checked = staticData.GetStartValue("AutoLookLock") == "1";
        }

        private void cmdFtpSave_Click(object sender, EventArgs e)
        {
            string name = txtFtpName.Text.Trim();
            // The name with this extension is also what cmdFtpTest_Click passes to testFtp.
            if (staticData.SaveFtpInMDB(name, txtFtpUrl.Text.Trim(), txtFtpUser.Text.Trim(), txtFtpPass.Text, name + ".belvenix"))
            {
                // Only after a successful save does the name become current. The CurrentSite
                // subqueries then resolve to it, which is why every list is reloaded below.
                staticData.SetStartValue("StartFtpName", SqlValue(name));
                staticFtp.LoadFtp(name);
                // A failure writing to the site is only reported; the database save stays.
                if (!staticFtp.SaveInitFileToFtpServerRootDir()) MessageBox.Show(staticFtp.LastErrorString, "写站点文件出错");
                staticFtp.LoadFTPNow(lvFtp);
                LoadFtpDirs();
                LoadLocaDirs();
            }
            else MessageBox.Show(staticData.LastErrorString, "保存出错");
        }

        private void cmdFtpTest_Click(object sender, EventArgs e)
        {
            if (staticFtp.testFtp(txtFtpUrl.Text.Trim(), txtFtpUser.Text.Trim(), txtFtpPass.Text, txtFtpName.Text.Trim() + ".belvenix"))
                MessageBox.Show("接通", "测试");
            else
                MessageBox.Show(staticFtp.LastErrorString, "未通");
        }

        /// <summary>
        /// Makes the typed folder on the site unless it is there, then keeps every listed folder
        /// with its tick in FtpDirLib.
        /// </summary>
        private void cmdDirSave_Click(object sender, EventArgs e)
        {
            string nd = txtNewDir.Text.Trim();
            // HaveDir is given the uppercased name, CreateDir the name as typed.
            if (nd != "" && !staticFtp.HaveDir(nd.ToUpper())) staticFtp.CreateDir(nd);
            // All rows are deleted and rewritten, so an unticked folder is kept with look 0 rather
            // than dropped.
            staticData.DeleteLookDirsInDataBase();
            for (int i = 0; i < chkFtpDirs.Items.Count; i++)
            {
                string d = chkFtpDirs.Items[i].ToString();
                // The typed folder is skipped here so it is written once, ticked, below. For
                // example, a typed "new" and a listed unticked "NEW" give one row with look 1.
                if (d.ToUpper() != nd.ToUpper()) staticData.SaveLookDirsInDataBase(d, chkFtpDirs.GetItemChecked(i) ? 1 : 0);
            }
            if (nd != "") staticData.SaveLookDirsInDataBase(nd, 1);
            txtNewDir.Text = "";
            staticFtp.SaveInitFileToFtpServerRootDir();
            LoadFtpDirs();
            LoadLocaDirs();
        }

        private void cmbPrintName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string port = staticPrint.GetPrinterPort(cmbPrintName.Text.Trim());
            // An empty port leaves the previously shown port in place.
            if (port != "") txtPort.Text = port;
            try
            {
                // If this lookup throws, Clear is never reached and the old size list stays.
                string[] sizes = staticPrint.GetPrinterPageSize(cmbPrintName.Text.Trim());
                cmbPageSize.Items.Clear();
                cmbPageSize.Items.AddRange(sizes);
            }
            catch { }
        }

        private void cmdPrintSave_Click(object sender, EventArgs e)
        {
            staticData.SavePrintInMdb(cmbPrintName.Text.Trim(), cmbPageSize.Text.Trim(), txtPort.Text.Trim());
            staticPrint.LoadPrintList(lvPrint);
            // The upload tab's port combo is refilled too, so a new printer can be picked there at
            // once.
            staticPrint.LoadPrintList(cmbPort);
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog f = new FolderBrowserDialog();
            f.SelectedPath = txtDirPath.Text;
            if (f.ShowDialog() == DialogResult.OK) txtDirPath.Text = f.SelectedPath;
        }

        private void cmdLocaSave_Click(object sender, EventArgs e)
        {
            // Port entries read "port|name|size"; the row keeps the port part.
            string port = cmbPort.Text.Split('|')[0].Trim();
            if (!staticData.SaveLocaDirInDataBase(txtDirName.Text.Trim(), txtDirPath.Text.Trim(), port, cmbFtpDir.Text.Trim(), chkAutoAdd.Checked ? 1 : 0))
                MessageBox.Show(staticData.LastErrorString, "保存出错");
            // Reloading runs even after a failed save, and the main form's list is refreshed as
            // well.
            LoadLocaDirs();
            staticApp.frmclient.ReLoadLV();
        }

        private void cmdStartSave_Click(object sender, EventArgs e)
        {
            staticData.SetStartValue("FileListName", SqlValue(txtFileList.Text.Trim()));
            // These literals are already quoted, the same form SqlValue produces.
            staticData.SetStartValue("AutoLookLock", chkAutoLook.Checked ? "'1'" : "'0'");
            LoadLocaDirs();
        }

        /// <summary>
        /// SetStartValue takes an SQL literal: the text quoted, its quotes doubled.
        /// </summary>
        private static string SqlValue(string s)
        {
            // For example, it's becomes 'it''s'. A null argument throws, but every caller passes a
            // trimmed text box value.
            return "'" + s.Replace("'", "''") + "'";
        }
    }
}
