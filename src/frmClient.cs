/*
 * Main client window: it logs the user in, sets the installation's state, and keeps a list of
 * files from the FileLib table that are waiting to go to an FTP site. Two one-second timers drive
 * the automation. timeLookDir counts down, then LookDir scans the watched local folders and
 * inserts a FileLib row for each new file. timeLookUpdate uploads one pending row per tick through
 * UpdateFileFromDataBase, which sets updateok=1. AddFileListInLV rebuilds the list from the
 * database after each change, and each item's Name holds its fid so it can be found again. Closing
 * hides the window to the tray unless ExitOK is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RPC
{
    public partial class frmClient : Form
    {
        public frmClient()
        {
            InitializeComponent();
            // Registers this instance in staticApp, so code that holds staticApp can reach this
            // form, for example to call ReLoadLV.
            staticApp.frmclient = this;
        }

        /// <summary>
        /// This is also called again after the login and settings dialogs close, so every step here
        /// runs again. toolLookDir_Click toggles, so it is called only while monitoring is off.
        /// </summary>
        private void frmClient_Load(object sender, EventArgs e)
        {
            // An empty Admin_Name means no one has logged in. If Admin_Pass is still empty after
            // the modal login dialog, ExitOK is set before Application.Exit so FormClosing lets
            // the form close instead of hiding it.
            if (staticApp.Admin_Name == "")
            {
                frmUserLogin f = new frmUserLogin();
                f.ShowDialog();
                if (staticApp.Admin_Pass == "") { MessageBox.Show("没有登录"); ExitOK = true; Application.Exit(); return; }
            }
            // Status bar items are used by index, in the designer's AddRange order: 0 FTP site, 1
            // user, 2 folder-watch state, 3 auto-upload state.
            sBar.Items[0].Text = staticFtp.FtpName + "(" + staticFtp.FtpUrl+  ")";
            sBar.Items[1].Text = staticApp.Admin_Name;
            SetToolBar();
            setSetupDATA();
            // setSetupDATA has just set UserState to 1 (registered), 0 (trial) or -1 (expired), so
            // only an expired installation skips the automation setup.
            if (StaticSteup.UserState >= 0)
            {
                // AutoLookLock is read as a string, and any value other than "1" leaves folder
                // watching as it is.
                if (staticData.GetStartValue("AutoLookLock") == "1" && !timeLookDir.Enabled) { toolLookDir_Click(sender, e); }
                staticPrint.LoadPrintList(cmbPrinter);
                // RkA returns the dirname of each FtpDirLib row for the current site with look=1;
                // a null result leaves the combo box empty.
                string[] s = staticData.RkA("Select * from FtpDirLib where ftpname='" + SqlText(staticFtp.FtpName) + "' and look=1", "dirname");
                cmbFtpDir.Items.Clear();
                if (s != null) cmbFtpDir.Items.AddRange(s);
                AddFileListInLV();
            }
            else
            {
                MessageBox.Show("过期版不能进行自动化!");
            }
        }

        /// <summary>
        /// StaticSteup.Init reloads the registration data first. A non-empty UserName with State
        /// true counts as registered. Otherwise Today is compared with a fixed cutoff: strictly
        /// later means expired, and the cutoff day itself still counts as trial.
        /// </summary>
        private void setSetupDATA()
        {
            StaticSteup.Init();
            if (StaticSteup.UserName != "" && StaticSteup.State)
            {
                this.toolNORVAVIO.ForeColor = Color.ForestGreen;
                this.toolNORVAVIO.Text = "正式版";
                StaticSteup.UserState = 1;
                // Only the registered branch replaces the badge image.
                this.toolNORVAVIO.Image = staticFile.loadLogoPicInPic();
            }
            else if (DateTime.Today > DateTime.Parse("2012-05-01"))
            {
                this.toolNORVAVIO.Text = "过期版";
                this.toolNORVAVIO.ForeColor = Color.Olive;
                StaticSteup.UserState = -1;
            }
            else
            {
                this.toolNORVAVIO.ForeColor = Color.Red;
                this.toolNORVAVIO.Text = "试用版";
                StaticSteup.UserState = 0;
            }
        }

        /// <summary>
        /// d is true only when both name and password are non-empty. Delete, manual upload, folder
        /// watch, history, auto upload and settings depend on it; exit, help, login and upload-file
        /// always stay visible.
        /// </summary>
        private void SetToolBar()
        {
            bool  d = (staticApp.Admin_Name != "" && staticApp.Admin_Pass != "");
            this.toolDeleteFile.Visible = d;
            this.toolExitSystem.Visible = true;
            this.toolHandUpdate.Visible = d ;
            this.toolHelp.Visible = true ;
            this.toolLogin.Visible = true ;
            this.toolLookDir.Visible = d;
            this.toolHos.Visible = d;
            this.toolUpdateFile.Visible = true;
            this.toolLookUpdate.Visible = d;
            this.toolSet.Visible = d;
            this.Text = GetMeTitle();
        }

        internal static string GetMeTitle()
        {
          return  "Remote Printing Assistant Client-[" + staticFtp.FtpName + "]-Ver" + Application.ProductVersion;
        }

        /// <summary>
        /// Exit is refused while staticApp.Runing is set; otherwise ExitOK lets FormClosing allow
        /// the close. The tray menu's exit item uses this handler too.
        /// </summary>
        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            if (staticApp.Runing) {
                MessageBox.Show("后台正在工作，无法退出!");
            } else {
                   ExitOK = true ;
                Application.Exit();
            }
        }

        /// <summary>
        /// The settings dialog is modal, so the full load runs only after it closes and picks up
        /// any changed settings.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            frmSet f = new frmSet();
            f.ShowDialog();
            frmClient_Load(sender,e);
        }

        private void toolLogin_Click(object sender, EventArgs e)
        {
            frmUserLogin f = new frmUserLogin();
            f.ShowDialog();
            frmClient_Load(sender, e);
        }

        private void tooRegsoft_Click(object sender, EventArgs e)
        {
            frmSysReg f = new frmSysReg();
            f.ShowDialog();
        }

        /// <summary>
        /// The status label takes the button text before it flips, so it shows the name of the
        /// action just clicked; while the timer runs, the button reads "停止监视".
        /// </summary>
        private void toolLookDir_Click(object sender, EventArgs e)
        {
            timeLookDir.Enabled = !timeLookDir.Enabled;
            sBar.Items[2].Text = toolLookDir.Text;
            if (timeLookDir.Enabled) toolLookDir.Text = "停止监视"; else toolLookDir.Text = "监视目录";
        }

        /// <summary>
        /// Ticks left before the next scan. Ticks at 10 down to 1 only show the countdown, and the
        /// scan runs on the eleventh, so with the 1000 ms interval a scan comes about every 11
        /// seconds.
        /// </summary>
        int LookDirNumber = 10;
        private void timeLookDir_Tick(object sender, EventArgs e)
        {
            if (LookDirNumber <= 0)
            {
                // The timer is off during the scan, so LookDir, which can show message boxes, is
                // not entered again by later ticks; it is switched back on after the counter
                // resets.
                timeLookDir.Enabled = false;
                if (LookDir())
                {
                    AddFileListInLV();
                    // When new rows were added, auto upload restarts if its button still shows it
                    // as switched on but the timer is off.
                    if (toolLookUpdate.Text == "停止监视" && timeLookUpdate.Enabled==false )
                    {
                        timeLookUpdate.Enabled = true;
                    }
                }
                LookDirNumber = 10;
                timeLookDir.Enabled = true;
            }
            else
            {
                SetMess("查看目录倒计时" + LookDirNumber.ToString() + "秒.");
                LookDirNumber--;
            }
        }

        /// <summary>
        /// When true, the list also shows uploaded rows; toolHos_Click toggles it.
        /// </summary>
        bool Hos = false ;
        /// <summary>
        /// Lists every row of the current user with a non-empty FILE, uploaded ones included.
        /// Ordering by updateok, then fdate puts pending rows (0) before uploaded ones (1), each
        /// oldest first. A dt of null leaves the old items in place.
        /// </summary>
        private void AddFileListInLV(bool mode,bool hos)
        {
            DataTable dt = staticData.Rt("Select * from FileLib where  FILE<>'' and fuser='" + SqlText(staticApp.Admin_Name) + "' order by updateok,fdate");
            if (dt == null) return;
            this.lvFileList.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                bool uploaded = dt.Rows[i]["updateok"].ToString().Trim() == "1";
                ListViewItem l = new ListViewItem();
                l.Name = dt.Rows[i]["fid"].ToString().Trim();
                l.Text = dt.Rows[i]["fName"].ToString().Trim();
                l.SubItems.Add(dt.Rows[i]["ftype"].ToString().Trim());
                l.SubItems.Add(dt.Rows[i]["fsize"].ToString().Trim());
                l.SubItems.Add(dt.Rows[i]["fdir"].ToString().Trim());
                l.SubItems.Add(dt.Rows[i]["ldir"].ToString().Trim());
                l.SubItems.Add(dt.Rows[i]["fdate"].ToString().Trim());
                l.SubItems.Add(dt.Rows[i]["fport"].ToString().Trim());
                l.SubItems.Add(dt.Rows[i]["fuser"].ToString().Trim());
                // updateok "1" gives "已上传" in green; any other value gives "未上传" in black.
                l.SubItems.Add(  uploaded ?"已上传"   :"未上传");
                l.ForeColor = uploaded ? Color.ForestGreen : Color.Black;
                // Only "prn" and "prt" have their own icons in imgForLv; every other type uses the
                // "file" key.
                if (dt.Rows[i]["ftype"].ToString().Trim() == "prn" || dt.Rows[i]["ftype"].ToString().Trim() =="prt")
                    l.ImageKey = dt.Rows[i]["ftype"].ToString().Trim();
                else
                    l.ImageKey = "file";
                lvFileList.Items.Add(l);
            }
            // Restores the column widths that lvFileList_Leave saved.
            staticApp.loadLvSize(this.lvFileList);
        }

        private void AddFileListInLV()
        {
            // Hos chooses between the history view and the pending-only view.
            if (Hos) AddFileListInLV(true, true); else AddFileListInLV(true);
        }
        private void AddFileListInLV(bool mode)
        {
            // Pending rows only (updateok<>1), so every status cell reads "未上传". Subitems follow
            // the nine headers; index 8 is the status that the upload code reads and writes.
            DataTable dt = staticData.Rt("Select * from FileLib where  FILE<>'' and updateok<>1 and fuser='" + SqlText(staticApp.Admin_Name) + "' order by fdate");
            if (dt == null ) return;
            this.lvFileList.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListViewItem l = new ListViewItem();
                // Name holds the fid, which lets the upload code find the item with Items[fid].
                l.Name = dt.Rows[i]["fid"].ToString().Trim();
                l.Text = dt.Rows[i]["fName"].ToString().Trim();
                l.SubItems.Add(dt.Rows[i]["ftype"].ToString().Trim());
                l.SubItems.Add(dt.Rows[i]["fsize"].ToString().Trim());
                l.SubItems.Add(dt.Rows[i]["fdir"].ToString().Trim());
                l.SubItems.Add(dt.Rows[i]["ldir"].ToString().Trim());
                l.SubItems.Add(dt.Rows[i]["fdate"].ToString().Trim());
                l.SubItems.Add(dt.Rows[i]["fport"].ToString().Trim());
                l.SubItems.Add(dt.Rows[i]["fuser"].ToString().Trim());
                l.SubItems.Add("未上传");
                if (dt.Rows[i]["ftype"].ToString().Trim() == "prn" || dt.Rows[i]["ftype"].ToString().Trim() == "prt") 
                   l.ImageKey=dt.Rows[i]["ftype"].ToString().Trim();
                else
                    l.ImageKey = "file";
                lvFileList.Items.Add(l);
            }
            staticApp.loadLvSize(this.lvFileList);
        }

        private bool LookDir()
        {
            // Becomes true once at least one insert succeeds; the caller then reloads the list and
            // may restart auto upload.
            bool d = false;
            DataTable ld = staticData.Rt("Select * from LocaDirLib where FtpName='" + SqlText(staticFtp.FtpName) + "' and AutoAddInFileList=1");
            string path1 = "";
            string sql1 = "";
            if (ld == null)
            {
                return d;
            }
            SetMess("正在查看目录...");
            for (int i = 0; i < ld.Rows.Count; i++)
            {
                path1 = ld.Rows[i]["dirpath"].ToString();
                // FileListName holds ';'-separated patterns; empty parts, such as the one after a
                // trailing ';', are skipped.
                string fs = staticData.GetStartValue("FileListName");
                string[] sd = fs.Split(';');
                for (int c = 0; c < sd.Length; c++)
                {
                    if (sd[c] != "")
                    {

                        string[] fi = staticFile.GetDirFileList(path1, sd[c]);
                        string fid = "";
                        string pageSize = "";
                        string fileName = "";
                        for (int ds = 0; ds < fi.Length; ds++)
                        {
                            fileName = System.IO.Path.GetFileName(fi[ds]);
                            // A file counts as new only when no FileLib row has the same fName;
                            // folder and user play no part in the match.
                            fid = staticData.Rk("Select * from FileLib where fName='" + SqlText(fileName) + "'", "fid");
                            if (fid == "")//新文件
                            {
                                pageSize = staticData.Rk("select * from printerlib where port='" + SqlText(ld.Rows[i]["printport"].ToString()) + "'", "pagesize");
                                // Without a printerlib row for the port, page size defaults to
                                // "A4" and page type to "page".
                                if (pageSize == "") pageSize = "A4";
                                string pageType = staticData.Rk("select * from printerlib where port='" + SqlText(ld.Rows[i]["printport"].ToString()) + "'", "pagetype");
                                if (pageType == "") pageType = "page";
                                // The extension is the text after the last dot, so "a.prn" gives
                                // "prn". A path with no dot makes LastIndexOf return -1, and
                                // Substring(0) then yields the whole path.
                                fid = "f" + staticData.GetGuid(7) + "." + fi[ds].Substring(fi[ds].LastIndexOf('.') + 1);
                                string fp = ld.Rows[i]["printport"].ToString();
                                // This entry later forms part of the remote file name in
                                // UpdateFileFromDataBase, so colons in the port are replaced with
                                // "!mh!".
                                fp = fp.Replace(":", "!mh!");
                                // Port "LPT1:", user "admin", "A4", "page" and "a.prn" give
                                // "LPT1!mh!`admin`A4`page1`a.prn".
                                string fileEntry = fp + "`" + staticApp.Admin_Name + "`"
                                            + pageSize + "`" + pageType + "1`" + fileName;
                                // pageType also serves as a column name, and that column is set to
                                // 1. The four flags start at 0, and the current time goes in as a
                                // #-delimited date literal.
                                sql1 = "insert into filelib (fid,fname,ftype,fsize,fdir,ldir,updateok,printok,ftpdelok,locadelok,fdate,fport,fuser,FILE,"
                                    + pageType + ") values ('" + SqlText(fid) + "','" + SqlText(fileName) + "','" +
                                    SqlText(fi[ds].Substring(fi[ds].LastIndexOf('.') + 1)) + "','" + SqlText(pageSize) + "','"
                                    + SqlText(ld.Rows[i]["ftpDirname"].ToString()) + "','" + SqlText(ld.Rows[i]["dirname"].ToString())
                                    + "',0,0,0,0,#" +
                                    System.DateTime.Now.ToString() + "#,'" + SqlText(ld.Rows[i]["printport"].ToString()) + "','" +
                                    SqlText(staticApp.Admin_Name) + "','" + SqlText(fileEntry)
                                    + "',1)";
                                // A failed insert shows the error and the scan goes on with the
                                // next file.
                                if (staticData.RunSql(sql1) == false)
                                {
                                    MessageBox.Show(staticData.LastErrorString, "出错");
                                }
                                else
                                {
                                    d = true;
                                }
                            }

                        }
                    }
                }
            }
            SetMess("查看目录结束.");
            return d;
        }

        /// <summary>
        /// Column widths are saved when the list loses focus and restored after each refill.
        /// </summary>
        private void lvFileList_Leave(object sender, EventArgs e)
        {
            staticApp.SaveLvSize(this.lvFileList);
        }

        private void toolLookUpdate_Click(object sender, EventArgs e)
        {
            // Same toggle as folder watching; status item 3 takes the button's old text.
            timeLookUpdate.Enabled = !timeLookUpdate.Enabled;
            sBar.Items[3].Text = toolLookUpdate.Text;
            if (timeLookUpdate.Enabled) toolLookUpdate.Text = "停止监视"; else toolLookUpdate.Text = "自动上传";
        }

        private void timeLookUpdate_Tick(object sender, EventArgs e)
        {
            // With an empty list the progress bar is hidden and the timer keeps running, so the
            // next tick tries again.
            if (lvFileList.Items.Count <= 0)
            {
                UpdateState(false);
                return;
            }
            // The upload is synchronous and can show message boxes, so the timer stays off until
            // it is finished.
            timeLookUpdate.Enabled = false;
            int i = -1;
            // Picks the first row still marked 未上传; rows marked 重名不上传 or 上传失败 wait for the
            // next reload of the list.
            for (int ic = 0; ic < lvFileList.Items.Count; ic++ )if (lvFileList.Items[ic].SubItems[8].Text == "未上传")
                {
                    i = ic;
                    break;
                }
            if (i == -1) { UpdateState(false); return; }
            string fid = lvFileList.Items[i].Name;
            UpdateState(true);
            if (UpdateFileFromDataBase(fid))
            {
                lvFileList.Items[fid].SubItems[8].Text = "已上传";
                lvFileList.Items[fid].ForeColor = Color.ForestGreen;
                SetMess(fid + "上传成功!");
            }
            else if (lvFileList.Items[fid].SubItems[8].Text == "未上传") lvFileList.Items[fid].SubItems[8].Text = "上传失败";
            timeLookUpdate.Enabled = true;
        }

        private void SetMess(string message)
        {
            this.toolMessage.Text = message;
        }

        private void UpdateState(bool busy)
        {
            // The marquee progress bar shows only while an upload runs.
            this.sBarPress.Visible = busy;
        }

        /// <summary>
        /// An ldir that contains ":\" is used as the full local path. Otherwise it names a
        /// LocaDirLib folder, and ldir "scans" with dirpath "D:\in" and fname "a.prn" gives
        /// "D:\in\a.prn"; an unknown folder returns false. The remote name is fdir/fid`FILE. The
        /// method returns true only when both the upload and the updateok change succeed.
        /// </summary>
        private bool UpdateFileFromDataBase(string fid)
        {
            DataRow sr = staticData.Rr("Select * from FileLIB where fid='" + SqlText(fid) + "'");
            string fn = sr["ldir"].ToString().Trim();
            if (fn.IndexOf(":\\") < 0)
            {
                fn = staticData.Rk("Select * from LocaDirLib where dirName='" + SqlText(fn) + "'", "dirpath");
                if (fn == "") return false;
                fn += "\\" + sr["fname"].ToString().Trim();
            }

            string remotePath;
            bool ok = false;
            remotePath = sr["fdir"].ToString().Trim() +"/"+ fid + "`" + sr["FILE"].ToString().Trim();
            // An existing remote file with the same name is left alone; the row is marked "重名不上传"
            // and false is returned.
            if (staticFtp.HaveFile(sr["fdir"].ToString().Trim(), fid + "`" + sr["FILE"].ToString().Trim()))
            {
                lvFileList.Items[fid].SubItems[8].Text = "重名不上传";
            }
            else
            {
                if (staticFtp.LoadUpFileToFtp(fn, remotePath))
                {
                    // updateok=1 drops the row from the pending view on the next reload.
                    if (staticData.RunSql("Update FileLib Set updateok=1 where fid='" + SqlText(fid) + "'"))
                    {
                        ok = true;
                    }
                    else MessageBox.Show(staticData.LastErrorString, "修改状态错误");
                }
                else MessageBox.Show(staticFtp.LastErrorString, "上传错误");
            }
            return ok;
        }

        private void toolHandUpdate_Click(object sender, EventArgs e)
        {
            // A manual upload first stops auto upload and resets its button, then sends only the
            // first selected item.
            timeLookUpdate.Enabled = false;
            toolLookUpdate.Text = "自动上传";
            if (lvFileList.SelectedItems.Count <= 0) return;
            string fid = lvFileList.SelectedItems[0].Name;
            if (UpdateFileFromDataBase(fid))
            {
                lvFileList.Items[fid].SubItems[8].Text = "已上传";
            }
        }

        private void toolUpdateFile_Click(object sender, EventArgs e)
        {
            frmSet f = new frmSet();
           
            // The settings form opens without blocking, on tab index 2; ReLoadLV lets other code
            // refresh the list afterwards.
            f.Show();
            f.SelectTab(2);
        }

        private void toolDeleteFile_Click(object sender, EventArgs e)
        {
            string fid = "";
            if (lvFileList.SelectedItems.Count > 0)
                fid = lvFileList.SelectedItems[0].Name;
            if (fid != "")
            {
                // The list is reloaded only when the row was deleted.
                if (DeleteFileAndListFromDataBase(fid))
                {
                    AddFileListInLV();
                }
            }
        }

        /// <summary>
        /// Deletes the local file, then the row. Once the path resolves it returns whether the row
        /// was deleted.
        /// </summary>
        private bool DeleteFileAndListFromDataBase(string fid)
        {
            bool d = false;
            
            DataRow sr = staticData.Rr("Select * from FileLIB where fid='" + SqlText(fid) + "'");
            string fn = sr["ldir"].ToString().Trim();
            // The path is resolved as in UpdateFileFromDataBase; an unknown folder returns false
            // before anything is deleted.
            if (fn.IndexOf(":\\") < 0)
            {
                fn = staticData.Rk("Select * from LocaDirLib where dirName='" + SqlText(fn) + "'", "dirpath");
                if (fn == "") return false;
                fn += "\\" + sr["fname"].ToString().Trim();
            }
            staticFile.DeleteFile(fn);
            d = staticData.RunSql("Delete * from FileLIB where fid='" + SqlText(fid) + "'");
            if (!d) MessageBox.Show(staticData.LastErrorString, "出错");
            return d;
        }

        /// <summary>
        /// Entry point for other code reaching this form through staticApp.frmclient.
        /// </summary>
        internal void ReLoadLV()
        {
            AddFileListInLV();
        }

        private void toolHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("欢迎使用晨星软件!\n业务QQ:000000000\n电话:0000-0000000", "帮助", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Application.Exit also raises this event, which is why the exit paths set ExitOK first.
        /// While Runing is set, closing is always cancelled. Otherwise, without ExitOK, closing
        /// becomes hiding the form and showing the tray icon.
        /// </summary>
        private void frmClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (staticApp.Runing == true) { e.Cancel = true; }
            else
            {
                if (ExitOK == false)
                {
                    e.Cancel = true;
                    this.Visible = false;
                    IconMenu.Visible = true;
                }
            }
        }

        /// <summary>
        /// Restores from the tray; the menu item and both double-click events of the icon all lead
        /// here.
        /// </summary>
        private void 显示主界面SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IconMenu.Visible = false;
            this.Visible = true;
        }

        private void 退出系统XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton14_Click(sender, e);
        }

        private void IconMenu_DoubleClick(object sender, EventArgs e)
        {
            显示主界面SToolStripMenuItem_Click(sender, e);
        }

        private void IconMenu_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            显示主界面SToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Switches between the pending view and the history view and rebuilds the list at once.
        /// </summary>
        private void toolHos_Click(object sender, EventArgs e)
        {
            Hos = !Hos;
            AddFileListInLV();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' literal: O'Neil becomes O''Neil.
        /// Null gives an empty string.
        /// </summary>
        private static string SqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

    }
}
