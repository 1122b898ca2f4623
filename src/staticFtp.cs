/*
 * Keeps one current FTP connection as static state (name, URL, user, password and a reachable
 * flag) and runs FTP operations against it with FtpWebRequest, each building its address from
 * _FtpUrl plus a relative path. The state is filled from a FtpLIB row by LoadFtp or LoadFTPNow, or
 * directly by SetFtpData. GetFtpState sets the flag by listing the server root and looking for the
 * marker file name stored in the row's testFILE column; SaveInitFileToFtpServerRootDir creates and
 * uploads that marker. The list, delete, create-directory and login methods do nothing unless the
 * flag is set. Failures are caught and their text left in LastErrorString instead of being thrown.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace RPC
{
   public static class staticFtp
    {
        private static string _FtpName = ""; public static string FtpName { get { return _FtpName; } }
        private static string _FtpUrl = ""; public static string FtpUrl { get { return _FtpUrl; } }
        private static string _FtpUser = "";
        private static string _FtpPass = "";
        /// <summary>
        /// True only after GetFtpState found the marker name in the root listing, or when
        /// SetFtpData was given true; cleared whenever GetFtpState throws or misses the marker.
        /// </summary>
        private static bool _FtpState = false; public static bool State { get { return _FtpState; } }        
        //
        public static string LastErrorString="";

        /// <summary>
        /// Loads the named FtpLIB row into the static fields and rechecks reachability; the status
        /// text GetFtpState returns is dropped and only its _FtpState update is used. When no row
        /// matches, every field keeps its previous value.
        /// </summary>
        internal static void LoadFtp(string ftpName)
        {
            // Single quotes are doubled so the name stays one SQL string literal, e.g. a'b is sent
            // as 'a''b'.
            DataRow dr= RPC.staticData.Rr("Select * from FtpLIB where fname='"+ftpName.Replace("'", "''")+"'");
            if(dr!=null)
            {
                _FtpUrl = dr["furl"].ToString().Trim();
                _FtpName= dr["fname"].ToString().Trim();
                _FtpUser= dr["fuser"].ToString().Trim();
                _FtpPass= dr["fpass"].ToString().Trim(); 
                GetFtpState(_FtpUrl, _FtpUser, _FtpPass, dr["testFILE"].ToString().Trim());
            }
        }

        //加载本次FTP
        internal static void LoadFTPNow(ListView LV)
        {
            // The list is cleared first, so it stays empty when no start FTP name is stored or its
            // row is missing, and the static fields then keep their previous values.
            LV.Items.Clear();
            string ftpName=staticData.Rk("Select StartFtpName from StartLIB where ID='belvenix'", "StartFtpName").Trim();
            if(ftpName!="")
            {
            DataRow dr = RPC.staticData.Rr("Select * from FtpLIB where fname='" + ftpName.Replace("'", "''") + "'");
            if(dr!=null)
            {
                _FtpUrl = dr["furl"].ToString().Trim();
                _FtpName= dr["fname"].ToString().Trim();
                _FtpUser= dr["fuser"].ToString().Trim();
                _FtpPass= dr["fpass"].ToString().Trim();
                //
                ListViewItem lvi = new ListViewItem();
                // Name, which ListView uses as the item key, holds the FTP name; Text shows the
                // URL, and the two subitems are the user and the status label.
                lvi.Name = _FtpName;
                lvi.Text = _FtpUrl;
                lvi.SubItems.Add(_FtpUser);
                // GetFtpState here also updates _FtpState, so filling the list is what marks the
                // loaded server usable for the guarded methods.
                lvi.SubItems.Add(GetFtpState(_FtpUrl, _FtpUser, _FtpPass, dr["testFILE"].ToString().Trim()));
                lvi.ImageKey = "ftp";
                LV.Items.Add(lvi);
            }
            }
        }

        /// <summary>
        /// 得到ftp状态
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="User"></param>
        /// <param name="Pass"></param>
        /// <returns></returns>
        private static string GetFtpState(string Url, string User, string Pass, string setfile)
        {
            // Lists the root of Url and treats the server as reachable when the marker name
            // setfile occurs anywhere in the listing, matching case exactly. Returns the first
            // label when found, the second when the listing lacks it, and the third when the
            // request throws.
            staticApp.Runing = true;
            string str = "";            
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(Url));
                request.Credentials = new NetworkCredential(User, Pass);
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                StreamReader stream = new StreamReader(response.GetResponseStream(), System.Text.Encoding.Default);
                string listing = stream.ReadToEnd();
                stream.Close();
                response.Close();
                _FtpState = (listing.IndexOf(setfile) >= 0);
                str = _FtpState ? "接通" : "未通"; 
            }
            catch(Exception err) {
                 _FtpState = false; str = "未接通"; 
                 LastErrorString = err.ToString(); 
            }
            staticApp.Runing = false;
            return str;
        }

        #region 根据测试服务器文件网址查找配置文件  testFtp(string Url, string User, string Pass, string setfile)
        /// <summary>
        /// Checks explicit connection details without touching the static fields. Both the listing
        /// and setfile are lowercased, so unlike GetFtpState the match ignores case. When the
        /// marker is missing, LastErrorString gets a message followed by the full listing so the
        /// caller can show what the server returned.
        /// </summary>
        internal static bool testFtp(string Url, string User, string Pass, string setfile)
        {
            bool Res = false;
            staticApp.Runing = true;
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(Url));
                request.Credentials = new NetworkCredential(User, Pass);
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                StreamReader stream = new StreamReader(response.GetResponseStream(), System.Text.Encoding.Default);
                string listing = stream.ReadToEnd();
                listing = listing.ToLower();
                stream.Close(); response.Close();
                Res = (listing.IndexOf(setfile.ToLower()) >= 0);
                if (!Res) LastErrorString = "没有找到配置文件!" + listing;
            }
            catch (Exception err) { LastErrorString = err.ToString(); Res = false; }
                staticApp.Runing = false;
            return Res;
        }
        #endregion

        #region 根据目录名得到ftp下文件带扩展名的前缀名xxxx|xxx|xxxx     internal string GetFileList(string dirname, string chars)
        /// <summary>
        /// Here dirname is a complete FTP URL, not a path under _FtpUrl. Each non-empty listed name
        /// is trimmed, lowercased and kept when it contains chars, ignoring case, and matches are
        /// joined with a trailing bar, e.g. A.PRN and b.txt with chars "prn" give "a.prn|". Returns
        /// an empty string when not connected, on error or when nothing matches.
        /// </summary>
        internal static string GetFileList(string dirname, string chars)
        {
            string result = "";
            staticApp.Runing = true;
            if (_FtpState)
            {
                try
                {
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(dirname));
                    request.Credentials = new NetworkCredential(_FtpUser, _FtpPass);
                    request.Method = WebRequestMethods.Ftp.ListDirectory;
                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                    StreamReader stream = new StreamReader(response.GetResponseStream(), System.Text.Encoding.Default);
                    string A = stream.ReadLine();
                    string list = "";
                    while (A != null)
                    {
                        A = A.Trim().ToLower();
                        if (A != "")
                        {
                            if (A.IndexOf(chars.ToLower()) >= 0)
                            {
                                list += A + "|";
                            }
                        }
                        A = stream.ReadLine();
                    }
                    stream.Close();
                    response.Close();
                    result = list;
                }
                catch (Exception err) { LastErrorString = err.ToString(); }
            }
            staticApp.Runing = false;
            return result;
        }
        #endregion

        #region 根据目录名得到ftp下文件带扩展名的前缀名list
        /// <summary>
        /// 根据目录名得到ftp下文件带扩展名的前缀名list
        /// </summary>
        /// <param name="dirname">目录名</param>
        /// <returns>文件名xxxx.prt|xxxx.prn|</returns>
        internal static string GetFileList(string dirname)//FileList prt|prn|plt
        {
            string result = "";
            staticApp.Runing = true;
            if (_FtpState)
            {
                try
                {
                    // dirname is appended without a separator, so the caller supplies any slash
                    // between it and _FtpUrl.
                    string dir = _FtpUrl + dirname;
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(dir));
                    request.Credentials = new NetworkCredential(_FtpUser, _FtpPass);
                    request.Method = WebRequestMethods.Ftp.ListDirectory;
                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                    StreamReader stream = new StreamReader(response.GetResponseStream(), System.Text.Encoding.Default);
                    string A = stream.ReadLine();
                    string list = "";
                    // Allowed extensions come from the FileListName start setting, falling back to
                    // prn|prt|plt when it is empty.
                    string types = staticData.GetStartValue("FileListName");
                    if (types == "") types = "prn|prt|plt";
                    else types = types.ToLower();
                    while (A != null)
                    {
                        A = A.Trim().ToLower();
                        if (A != "")
                        {
                            // Only the last three characters are looked up as a substring of the
                            // extension list, e.g. report.prn gives prn, found in prn|prt|plt.
                            // Names shorter than three characters are skipped so Substring cannot
                            // fail. Kept names form a string like a.prn|b.plt| with a trailing
                            // bar.
                            if(A.Length >= 3 && types.IndexOf(A.Substring(A.Length-3))>=0)
                            {
                                    list += A + "|";
                            }
                        }
                        A = stream.ReadLine();
                    }
                    stream.Close();
                    response.Close();
                    result = list;
                }
                catch (Exception err) { LastErrorString = err.ToString(); }
            }
            staticApp.Runing = false;
            return result;
        }
        #endregion

        #region 从Ftp获得文件 internal bool DownFileFromFtp(string filep, string ftpp)
        /// <summary>
        ///相对目录名，只限ftp根目录下文件
        /// </summary>
        /// <param name="filep">本地文件名</param>
        /// <param name="ftpp">相对目录名</param>
        /// <returns></returns>
        internal static bool DownFileFromFtp(string filep, string ftpp)
        {
            // Downloads ftpp, relative to _FtpUrl, into filep, replacing any existing local file;
            // unlike the listing methods it does not check _FtpState.
            string dir = _FtpUrl + ftpp;
            bool Res = false;
            staticApp.Runing = false;
            try
            {
                FtpWebRequest reqFTP;
                reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(dir));
                reqFTP.Credentials = new NetworkCredential(_FtpUser, _FtpPass);
                reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                reqFTP.UseBinary = true;
                using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse()) {
                Stream ftpStream = response.GetResponseStream();
                int bufferSize = 2048;
                int readCount;
                byte[] buffer = new byte[bufferSize];//ftp文件流
                // Copies in 2048-byte chunks until Read returns 0. The using blocks close the
                // response and local file even when a read or write throws, and Res becomes true
                // only after the whole copy.
                readCount = ftpStream.Read(buffer, 0, bufferSize);
                using (FileStream outputStream = new FileStream(filep, FileMode.Create)) {
                while (readCount > 0)
                {
                    outputStream.Write(buffer, 0, readCount);
                    readCount = ftpStream.Read(buffer, 0, bufferSize);
                }
                ftpStream.Close();
                outputStream.Close();
                response.Close(); } }
                Res = true;
            }
            catch (Exception err)
            { LastErrorString = err.ToString(); Res = false; }
            staticApp.Runing = false;
            return Res;
        }
        #endregion

        #region 删除Ftp上文件  internal bool DeleteFile(string ffile)
        /// <summary>
        /// Deletes ffile, relative to _FtpUrl, and returns false without sending anything when not
        /// connected. The response body is read once and discarded, so success means only that no
        /// exception was thrown.
        /// </summary>
        internal static bool DeleteFile(string ffile)
        {
            bool Res = false;
            staticApp.Runing = true;
            if (_FtpState)
            {
                string dir = _FtpUrl + ffile;
                try
                {
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(dir));
                    request.Credentials = new NetworkCredential(_FtpUser, _FtpPass);
                    request.Method = WebRequestMethods.Ftp.DeleteFile;
                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                    StreamReader stream = new StreamReader(response.GetResponseStream(), System.Text.Encoding.Default);
                    stream.ReadLine();
                    stream.Close();
                    stream.Dispose(); response.Close();
                    Res = true;
                }
                catch (Exception err) { LastErrorString = err.ToString(); Res = false; }
            }
            staticApp.Runing = false;
            return Res;
        }
        #endregion

        #region 根据ftp网址得到ftp下目录的所有文件名dir1|dir2|dir3|dir4
        /// <summary>
        /// 根据ftp网址得到ftp下目录的所有文件名
        /// </summary>
        /// <returns>文件名dir1|dir2|dir3|dir4</returns>
        internal static string[] GetDirList()
        {
            // Reads the detailed root listing and picks out directory names in two line formats.
            // Lines containing <dir> give the text after that marker. Other lines are split on
            // spaces and count as directories when the first field starts with d, as in a Unix
            // permission string like drwxr-xr-x.
            string result = "";
            staticApp.Runing=true;
            if (_FtpState)
            {
                try
                {
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(_FtpUrl));
                    request.Credentials = new NetworkCredential(_FtpUser, _FtpPass);
                    request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                    StreamReader stream = new StreamReader(response.GetResponseStream(), System.Text.Encoding.Default);
                    string A = stream.ReadLine();
                    string list = "";
                    string[] B;
                    while (A != null)
                    {
                        A = A.Trim().ToLower();
                        if (A != "")
                        {
                            // The line was lowercased just above, so a server's <DIR> also
                            // matches; adding 5 skips the marker itself.
                            if (A.IndexOf("<dir>") > 0) { list += A.Substring(A.IndexOf("<dir>") + 5).Trim() + "|"; }
                            else
                            {//only unix ftp server
                                B = A.Split(' ');
                                if (B[0].Trim().Substring(0, 1) == "d")
                                {
                                    // For Unix lines the name is the last space-separated field,
                                    // and the . and .. entries are left out.
                                    if (B[B.Length - 1].Trim() != "." && B[B.Length - 1].Trim() != "..")
                                    {
                                        list += B[B.Length - 1].Trim() + "|";
                                    }
                                }
                            }

                        }
                        A = stream.ReadLine();

                    }
                    stream.Close();
                    response.Close();
                    result = list.ToUpper();
                }
                catch (Exception err) { LastErrorString = err.ToString(); }
            }
            staticApp.Runing = false;
            // Names are uppercased, and the trailing bar leaves an empty last element, e.g. a|b|
            // becomes A, B and an empty string. Null is returned when nothing was found, on error
            // or when not connected.
            return (result == "") ? null : result.Split('|');
        }
        #endregion

        /// <summary>
        /// 创建ftp目录 internal bool CreateDir(string fdir)
        /// </summary>
        /// <param name="fdir"></param>
        /// <returns></returns>
        internal static bool CreateDir(string fdir)
        {
            // Creates fdir under _FtpUrl; when not connected nothing is sent and false is
            // returned.
            string dir = _FtpUrl + fdir;
            bool Res = false;            
            staticApp.Runing = true;
            if (_FtpState)
            {
                try
                {
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(dir));
                    request.Credentials = new NetworkCredential(_FtpUser, _FtpPass);
                    request.Method = WebRequestMethods.Ftp.MakeDirectory;
                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                    StreamReader stream = new StreamReader(response.GetResponseStream(), System.Text.Encoding.Default);
                    stream.ReadLine();
                    stream.Close();
                    stream.Dispose(); response.Close();
                    Res = true;
                }
                catch (Exception err) { LastErrorString = err.ToString(); Res = true; }
            }
            staticApp.Runing = false;
            return Res;
        }

        #region 测试用文件保存在本地和Ftp服务器上 internal bool SaveInitFileToFtpServerRootDir()
        /// <summary>
        /// Writes two text files to the application folder and uploads both to the FTP root. The
        /// first is a marker named after FtpName holding this FTP's visible directory names from
        /// FtpDirLib; the second is a printer file holding port|name|pagesize entries from
        /// PrinterLib. Entries are joined with backquotes, with fixed defaults when a query returns
        /// nothing. The second upload runs only after the first succeeds, and only when both do is
        /// the marker name stored in FtpLIB.testFile, so later reachability checks look for it.
        /// </summary>
        internal static bool SaveInitFileToFtpServerRootDir()
        {
            bool Res = false;            
            string testFile = FtpName+".belvenix";
            string[] dirs = staticData.RkA("Select * from FtpDirLib where look=1 and ftpName='" + FtpName.Replace("'", "''") + "'", "DirName");
            string str;
            if(dirs!=null && dirs.Length>0){
               str = String.Join("`", dirs);
            }
            else  str="PrinterPrn`PrinterPrt`PrinterPlt";
            staticFile.SaveTextFile(staticFile.AppPath + testFile, str);
            string pfile = "belvenix." + FtpName;
            // The query joins port, name and pagesize with bars, so each row comes back as one
            // string such as LPT1|name|A4, ordered by pagesize.
            string[] printers= staticData.RkA("Select port+'|'+name+'|'+pagesize as AAA from PrinterLib order by pagesize","AAA");
            str = "";
            if (printers != null && printers.Length > 0)
            {
                str = String.Join("`", printers);
            }
            else str = "LPT1`未知`A4";
            staticFile.SaveTextFile(staticFile.AppPath + pfile, str);
            if (LoadUpFileToFtp(staticFile.AppPath + testFile, testFile ))
                if (LoadUpFileToFtp(staticFile.AppPath + pfile, pfile  ))
            {
                Res = true;
                staticData.RunSql("Update FtpLIB Set testFile='" + testFile.Replace("'", "''") + "' where fname='" + FtpName.Replace("'", "''") + "'");
            }
            return Res;
        }
        #endregion

        #region 将文件送到ftp internal bool LoadUpFileToFtp(string filep, string ftpp)
        /// <summary>
        /// 将文件送到ftp
        /// </summary>
        /// <param name="filep">本地文件名</param>
        /// <param name="ftpp">相对目录名</param>
        /// <returns></returns>
        internal  static bool LoadUpFileToFtp(string filep, string ftpp)
        {
            // Uploads local filep to ftpp under _FtpUrl without checking _FtpState. ContentLength
            // is taken from the file size, and KeepAlive false closes the connection after this
            // single transfer.
            string dir = _FtpUrl + ftpp;
            bool Res = false;
            staticApp.Runing = false;
            try
            {

                FtpWebRequest reqFTP;
                FileInfo fileInf = new FileInfo(filep);
                reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(dir));
                reqFTP.Credentials = new NetworkCredential(_FtpUser, _FtpPass);                
                FileStream fs = fileInf.OpenRead();
                reqFTP.Method = WebRequestMethods.Ftp.UploadFile;// "STOR";
                reqFTP.UseBinary = true;
                reqFTP.KeepAlive = false;
                reqFTP.ContentLength = fileInf.Length;
                int buffLength = 2048;
                byte[] buff = new byte[buffLength];
                // The inner try covers the request stream so its finally always closes the local
                // file; the outer catch handles failures opening the file or creating the request.
                try
                {
                    Stream strm = reqFTP.GetRequestStream();
                    int al = fs.Read(buff, 0, buffLength);
                    while (al != 0)
                    {

                        strm.Write(buff, 0, al);

                        al = fs.Read(buff, 0, buffLength);

                    }
                    strm.Close();

                    fs.Close();

                    Res = true;
                }
                catch (Exception err)
                {
                    LastErrorString = err.ToString(); Res= false;
                }
                finally { fs.Close(); }
            }
            catch (Exception err)
            {
                LastErrorString = err.ToString(); Res= false;
            }
            staticApp.Runing = false;
            return Res;
        }
        #endregion

        /// <summary>
        /// 设置ftp数据
        /// </summary>
        /// <param name="name"></param>
        /// <param name="url"></param>
        /// <param name="user"></param>
        /// <param name="pass"></param>
        /// <param name="state"></param>
        internal static void SetFtpData(string name, string url, string user, string pass, bool state)
        {
            // Replaces all five fields as given, with no reachability check, so a true state lets
            // the guarded methods run at once.
            _FtpName = name;
            _FtpUrl = url;
            _FtpUser = user;
            _FtpPass = pass;
            _FtpState = state;
        }

        /// <summary>
        /// Checks a client login by downloading the file named after user from the Users folder
        /// under _FtpUrl and comparing its trimmed text with pass exactly. Only the first Read, at
        /// most 2048 bytes, is decoded with Encoding.Default. Returns false when not connected,
        /// when the file cannot be read or when the text differs.
        /// </summary>
        internal static bool LogInFtpFromClient(string user,string pass)
        {
            bool Res = false;
            if (!_FtpState) return Res;
            string dir = _FtpUrl + "\\Users\\"+user+".`";
            staticApp.Runing = false;
            try
            {

                FtpWebRequest reqFTP;
                reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(dir));
                reqFTP.Credentials = new NetworkCredential(_FtpUser, _FtpPass);
                reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                reqFTP.UseBinary = true;
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                Stream ftpStream = response.GetResponseStream();
                byte[] buffer = new byte[2048];//ftp文件流
                int readCount = ftpStream.Read(buffer, 0, 2048);
                string savedPass = System.Text.Encoding.Default.GetString(buffer,0,readCount);
                ftpStream.Close();
                response.Close();
                if (savedPass.Trim() == pass) Res = true;
            }
            catch (Exception err)
            { LastErrorString = err.ToString(); Res = false; }
            staticApp.Runing = false;
            return Res;
        }

        //判断是否存在该目录
        public static bool HaveDir(string dir)
        {
           // GetDirList returns uppercased names, so dir must be uppercase to match, e.g. Docs is
           // not found when the server has docs; only surrounding spaces are ignored.
           string[] dirs= GetDirList();
            if (dirs == null) return false;
            foreach (string a in dirs)
            {
             if(a.Trim()==dir.Trim()) return true;   
            }
            return false;         
        }

        //判断该目录下是否存在该文件名
        internal static bool HaveFile(string fdir, string filen)
        {                        
            // Uses the extension-filtered GetFileList, so only files whose extension passes that
            // filter can be found. Listed names are lowercase, hence filen is lowercased before
            // the exact comparison.
            bool Res = false;
            string Sameoldfilelist = GetFileList(fdir);            
            if (Sameoldfilelist == "") return Res;
            string[] names= Sameoldfilelist.Split('|');            
            foreach (string s in names)
            {
                if (s == filen.ToLower())
                { Res = true; break; }
            }
            return Res;
        }
    }
}
