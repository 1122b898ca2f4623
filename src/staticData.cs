/*
 * Wraps one shared OLE DB connection in static helpers that run SQL, report failures through
 * LastErrorString instead of throwing, and store file, printer, FTP site and directory records.
 * StartConn must succeed first: each query helper checks State and returns null, an empty string
 * or false while the connection is not open. The query helpers fill a DataSet through an adapter
 * and return a table, the first row, one trimmed column value or an array of column values. The
 * save, update and delete methods build on Rk, Rr and RunSql with positional "?" parameters, and
 * new ids come from concatenated GUIDs cut to a requested length.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace RPC
{
    /// <summary>
    /// 静态数据类
    /// </summary>
    public static class staticData
    {
        /// <summary>
        /// Holds the connection string of the last successful open; a failed StartConn leaves it
        /// unchanged.
        /// </summary>
        private static string  _connstr ="";
        /// <summary>
        /// 最后的错误信息
        /// </summary>
        public static string LastErrorString = "";
        /// <summary>
        /// The single connection every helper uses; the helpers never open it themselves, so
        /// StartConn has to run before any query.
        /// </summary>
        private static OleDbConnection Conn = new OleDbConnection();
        /// <summary>
        /// 连接状态值
        /// </summary>
        public static bool State
        {
            get
            {
               // Only Open counts as connected; any other state makes every helper skip its work.
               return  Conn.State == ConnectionState.Open;
            }
        }
        /// <summary>
        /// 启动连接
        /// </summary>
        /// <param name="connstr">连接字符串</param>
        /// <returns></returns>
        public static bool StartConn(string connstr)
        {
            bool rc = false;
            // A connection that is not closed is closed first so its ConnectionString can be
            // replaced; errors from closing are ignored.
            if (Conn.State != System.Data.ConnectionState.Closed)
            {
                try
                {
                    Conn.Close();
                }
                catch { }
            }
            try
            {
                Conn.ConnectionString = connstr;
                // If opening throws, the method returns false and stores the exception text, and
                // Conn keeps the new string but stays closed.
                Conn.Open();
                rc = true;
                _connstr = connstr;
            }
            catch (Exception E)
            {
                LastErrorString = E.ToString();
            }
            return rc;
        }
        /// <summary>
        /// 断开连接
        /// </summary>
        /// <returns></returns>
        public static bool CloseConn()
        {
            try
            {
                // Close errors are swallowed, so this always reports true.
                Conn.Close();
            }
            catch { }
            return true;
        }

        /// <summary>
        /// 添加命令参数
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="args"></param>
        private static void AddParams(OleDbCommand cmd, object[] args)
        {
            if (args == null) return;
            foreach (object arg in args)
            {
                // OLE DB binds parameters by position, not by name, so the order of args must
                // match the order of "?" in the SQL; null is sent as DBNull and DateTime values
                // are typed as Date.
                OleDbParameter prm = cmd.Parameters.AddWithValue("?", arg ?? DBNull.Value);
                if (arg is DateTime) prm.OleDbType = OleDbType.Date;
            }
        }

        /// <summary>
        /// Runs a query without parameters and returns its result table, or null when not connected
        /// or when the query fails, with the reason in LastErrorString.
        /// </summary>
        internal static DataTable Rt(string sql)
        {
            DataTable dt = null;
            if (!State) return dt;
            OleDbCommand cmd = new OleDbCommand(sql, Conn);
            try
            {
                DataSet ds = new DataSet();
                OleDbDataAdapter adpt = new OleDbDataAdapter(cmd);
                adpt.Fill(ds, "RS");
                if (ds.Tables.Count > 0)
                {
                    dt = ds.Tables["RS"];

                }
                else
                {
                    LastErrorString = "没有数据表!";
                }
            }
            catch (Exception E)
            {
                LastErrorString = E.ToString();
            }
            // Disposing after the try block means the command is released whether Fill succeeded
            // or threw.
            cmd.Dispose();
            return dt;
        }

        internal static DataRow Rr(string sql)
        {
            // An empty argument array makes AddParams add no parameters.
            return Rr(sql, new object[0]);
        }

        /// <summary>
        /// Returns only the first row of the result; any further rows are ignored, and an empty
        /// result gives null with a "no record" message.
        /// </summary>
        private static DataRow Rr(string sql, params object[] args)
        {
            DataRow dr = null;
            if (!State) return dr;
            OleDbCommand cmd = new OleDbCommand(sql, Conn);
            AddParams(cmd, args);
            try
            {
                DataSet ds = new DataSet();
                OleDbDataAdapter adpt = new OleDbDataAdapter(cmd);
                adpt.Fill(ds, "RS");
                // If Fill created no "RS" table this lookup throws, and the catch stores that
                // message.
                if (ds.Tables["RS"].Rows.Count > 0)
                {
                    dr = ds.Tables["RS"].Rows[0];
                }
                else
                {
                    LastErrorString = "没有记录!";
                }
            }
            catch (Exception E)
            {
                LastErrorString = E.ToString();
            }
            cmd.Dispose();
            return dr;
        }

        internal static string Rk(string sql,string name)
        {
            return Rk(sql, name, new object[0]);
        }

        /// <summary>
        /// Returns the trimmed text of column name in the first row; an empty string comes back
        /// when not connected, on no rows, on any error including an unknown column, and also when
        /// the value itself is empty or DBNull, so callers cannot tell these apart.
        /// </summary>
        private static string Rk(string sql, string name, params object[] args)
        {
            string rc = "";
            if (!State) return rc;
            OleDbCommand cmd = new OleDbCommand(sql, Conn);
            AddParams(cmd, args);
            try
            {
                DataSet ds = new DataSet();
                OleDbDataAdapter adpt = new OleDbDataAdapter(cmd);
                adpt.Fill(ds, "RS");
                if (ds.Tables["RS"].Rows.Count > 0)
                {
                    rc = ds.Tables["RS"].Rows[0][name].ToString().Trim();
                }
                else
                {
                    LastErrorString = "没有记录!";
                }

            }
            catch (Exception E)
            {
                LastErrorString = E.ToString();
            }
            cmd.Dispose();
            return rc;
        }

        internal static bool RunSql(string sql)
        {
            return RunSql(sql, new object[0]);
        }

        /// <summary>
        /// Returns true whenever ExecuteNonQuery did not throw, whatever the affected row count; an
        /// update matching no rows still gives true.
        /// </summary>
        private static bool RunSql(string sql, params object[] args)
        {
            bool rc =false;
            if (!State) return rc;
            OleDbCommand cmd = new OleDbCommand(sql, Conn);
            AddParams(cmd, args);
            try
            {
                cmd.ExecuteNonQuery();
                rc = true;
            }
            catch (Exception E)
            {
                LastErrorString = E.ToString();
            }
            cmd.Dispose();
            return rc;
        }

        /// <summary>
        /// Appends to the combo box without clearing it; when Rt returns null nothing is added.
        /// </summary>
        internal static void LoadDataInCmb(string sql, string name, ComboBox cmb)
        {
            DataTable dt = Rt(sql);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cmb.Items.Add(dt.Rows[i][name].ToString().Trim());
                }
                dt.Dispose();
            }
        }

        /// <summary>
        /// 获取唯一字符
        /// </summary>
        /// <returns></returns>
        private static string guid()
        {
            // Each GUID in default format is 36 characters with 4 hyphens, so removing hyphens
            // from two leaves 64 hex characters.
            string gname = Guid.NewGuid().ToString()+Guid.NewGuid().ToString(); 
            return gname.Replace("-", ""); 
        }

        /// <summary>
        /// 获取唯一字符串
        /// </summary>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string GetGuid(int len)
        {
            string s = guid();
            // A len of 64 or more returns all 64 characters; otherwise the last len, e.g.
            // GetGuid(7) gives 7 hex characters. A negative len makes Substring throw.
            if (s.Length <= len) return s;
            return s.Substring(s.Length-len);
        }
        /// <summary>
        /// 获取唯一字符串
        /// </summary>
        /// <returns></returns>
        public static string GetGuid()
        {

            string s = guid();
            // Always 10 hex characters.
            return s.Substring(s.Length-10);
        }
        /// <summary>
        /// 获取唯一字符串
        /// </summary>
        /// <param name="head"></param>
        /// <returns></returns>
        public static string GetGuid(char head)
        {
            string s = guid();
            // The head character plus 9 hex characters, 10 in total.
            return head.ToString()+s.Substring(s.Length-9);
        }

        /// <summary>
        /// 获取字符串表
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        internal static string[] RkA(string sql, string name)
        {
            // Returns null rather than an empty array when there are no rows or the query fails.
            string[] rc = null;
            if (!State) return rc;
            OleDbCommand cmd = new OleDbCommand(sql, Conn);
            try
            {
                DataSet ds = new DataSet();
                OleDbDataAdapter adpt = new OleDbDataAdapter(cmd);
                adpt.Fill(ds, "RS");
                if (ds.Tables["RS"].Rows.Count > 0)
                {
                    rc = new string[ds.Tables["RS"].Rows.Count];
                    for (int i = 0; i < ds.Tables["RS"].Rows.Count; i++)
                        rc[i]= ds.Tables["RS"].Rows[i][name].ToString().Trim();
                }
                else
                {
                    LastErrorString = "没有记录!";
                }
            }
            catch (Exception E)
            {
                LastErrorString = E.ToString();
            }
            cmd.Dispose();
            return rc;
        }

        /// <summary>
        /// 保存文件和列表记录
        /// </summary>
        /// <param name="onelist"></param>
        /// <param name="dir"></param>
        /// <returns></returns>
        internal static bool SaveFileListInDataBase(string onelist,string dir)
        {
            string sql = "";
            // onelist is a backtick-separated record of at least five fields: a[0] port, a[1]
            // user, a[2] size, a[3] a date/time field, a[4] file name; fewer fields return false.
            string[] a=onelist.Split('`');
            string fid = "";
            string ft = "";
            bool isok = false;
            if (a.Length >= 5)
            {
                // An existing record with the same file name makes the method return false without
                // inserting; Rk also returns "" on a read error, so that case goes on to the
                // insert.
                string s = Rk("Select * from FileLIB where fName=?", "fID", a[4].Trim());
                //数据库没有
                if (s == "")
                {
                    a[0] = a[0].Trim().Replace("!mh!",":");
                    // The type is the last three characters of the name, e.g. "report.pdf" gives
                    // "pdf"; a name shorter than three characters throws here and the exception is
                    // not caught in this method.
                    ft = a[4].Trim().Substring( a[4].Trim().Length - 3);
                    // Builds an id such as "f1a2b3c4.pdf": "f", seven hex characters, a dot and
                    // the type.
                    fid = "f"+GetGuid(7)+"."+ft;
                    // The first four characters of a[3] name a column and the rest is the value
                    // stored in it, e.g. "ABCD1234" writes "1234" into column [ABCD]; a shorter
                    // a[3] throws.
                    string fdate = a[3].Trim().Substring(0, 4);
                    string ftime = a[3].Trim().Substring(4);
                    // Any character that is not a letter or digit stops the insert with false,
                    // since fdate is spliced into the SQL as a column name.
                    foreach (char ch in fdate)
                    {
                        if (!char.IsLetterOrDigit(ch))
                        {
                            LastErrorString = "Invalid column name: " + fdate;
                            return isok;
                        }
                    }
                    // Ten "?" placeholders match the ten arguments below in order; ldir is fixed
                    // to 'FILEdir', the flag columns to 0, the whole onelist goes into FILE and
                    // the current time into fdate.
                    sql = @"insert into FileLIB (fid,fname,ftype,flong,fsize,fport,fuser,downok,printok,locadelok,ftpdelok,fdir,ldir,FILE,fdate,["+
                    @fdate+ @"])  Values (?,?,?,0,?,?,?,0,0,0,0,?,'FILEdir',?,?,?)";
                    if (RunSql(sql,
                        fid,
                        a[4].Trim(),
                        ft,
                        a[2].Trim(),
                        a[0].Trim(),
                        a[1].Trim(),
                        dir,
                        onelist,
                        DateTime.Now,
                        ftime))
                    {
                        isok = true;
                    }
                }
            }
            return isok;
        }
        /// <summary>
        /// 删除数据库记录
        /// </summary>
        /// <param name="fid"></param>
        /// <param name="l"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        internal static bool DeleteDataBase(string fid,bool l,bool f)
        {
            // A missing record returns false without deleting anything. l deletes the local file
            // at the FILEdir start value plus fid, f deletes the remote file at fdir plus FILE;
            // their results are not checked, and only the row deletion decides the return value.
            DataRow dt=Rr("Select * from FileLib where fid=?", fid);
            if (dt != null)
            {
                if (l)
                {
                    string dir = staticData.GetStartValue("FILEdir") + "\\" + fid;
                    staticFile.DeleteFile(dir);
                }
                if (f)
                {
                    string furl=dt["fdir"].ToString().Trim()+"\\"+dt["FILE"].ToString().Trim();
                    staticFtp.DeleteFile(furl);
                }
                return staticData.RunSql("Delete * from Filelib where fid=?", fid);
            }
            return false;
        }

        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <param name="fid"></param>
        /// <param name="l"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        internal static bool UpdateDataBase(string fid,  bool l, bool f)
        {
            bool rc = false;
            // Like DeleteDataBase but keeps the row: remote then local files are deleted as
            // requested, and the row is marked printed with ftpdelok and locadelok set to 1 or 0
            // from f and l. Returns false when no record matches.
            DataRow dt = Rr("Select * from FileLib where fid=?", fid);
            if (dt != null)
            {
                if (f)
                {
                    string furl = dt["fdir"].ToString().Trim() + "\\" + dt["FILE"].ToString().Trim();
                    staticFtp.DeleteFile(furl);
                }
                if (l)
                {
                    string dir = staticData.GetStartValue("FILEdir") + "\\" + fid;
                    staticFile.DeleteFile(dir);
                }


                rc = staticData.RunSql("Update FileLib Set printok=1,ftpdelok=" + (f ? "1" : "0") + ",locadelok=" +
                        (l ? "1" : "0") + " where fid=?", fid);
                
            }
            return rc;
        }

        /// <summary>
        /// 获取数据库参数
        /// </summary>
        /// <param name="M"></param>
        /// <returns></returns>
        internal static string GetStartValue(string M)
        {
            // Reads column M from the one StartLib row with the fixed id; an empty string means
            // missing column, missing row or no connection.
            return Rk("Select * from StartLib where id='belvenix'", M).Trim();
        }

        /// <summary>
        /// 更新启动表
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        internal static void SetStartValue(string name, string value)
        {
            // name and value are spliced into the SQL as given, so a text value must arrive
            // already quoted; the RunSql result is dropped, leaving LastErrorString as the only
            // sign of failure.
            string cmd="Update StartLib Set "+name+"="+value+" where id='belvenix'";
            RunSql(cmd);
        }

        /// <summary>
        /// 保存打印机信息
        /// </summary>
        /// <param name="pname"></param>
        /// <param name="psize"></param>
        /// <param name="port"></param>
        internal static void SavePrintInMdb(string pname, string psize, string port)
        {
            // Inserts a printer keyed by name with a new id "p" plus four hex characters, or
            // updates the existing row found by ID.
            string pid = staticData.Rk("Select * from PrinterLib where name=?", "ID", pname);
            if (pid == "")
            {
                staticData.RunSql(@"Insert into PrinterLib (ID,Port,Name,PageSize) Values (?,?,?,?)",
                    "p"+staticData.GetGuid(4),
                    port,
                    pname,
                    psize);
            }
            else
            {
                staticData.RunSql(@"UpDate PrinterLib Set Port=?,Name=?,pagesize=? where ID=?",
                    port,
                    pname,
                    psize,
                    pid);
            }
        }
        /// <summary>
        /// 保存目录列表
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="look"></param>
        internal static void SaveLookDirsInDataBase(string dir, int look)
        {
            string cmd = "";
            cmd = @"Insert into FtpDirLib (ftpName,DirName,look) values(?,?,?)";
            // Inserts a row on every call without checking for duplicates; the site name comes
            // from staticFtp.FtpName.
            RunSql(cmd, staticFtp.FtpName, dir, look);
        }

         /// <summary>
         /// Clears the list view and reloads it from the query; on a null result the list stays
         /// empty.
         /// </summary>
         internal static void LoadDataInLV(string sql, ListView lvFile)
        {
            lvFile.Items.Clear();
            DataTable dt = Rt(sql);
            if (dt != null)
            {
                // The first column names and heads each row; the others follow as sub-items.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListViewItem l = new ListViewItem(dt.Rows[i][0].ToString().Trim());
                    // Using the text as the item key lets callers find a row by its first-column
                    // value.
                    l.Name = l.Text;
                    for (int c = 1; c < dt.Columns.Count; c++) l.SubItems.Add(dt.Rows[i][c].ToString().Trim());
                    lvFile.Items.Add(l);
                }
                dt.Dispose();
            }
        }

        /// <summary>
        /// 删除当前站点的目录列表
        /// </summary>
        internal static void DeleteLookDirsInDataBase()
        {
            // Removes every stored directory row for the current FTP site, the counterpart of
            // SaveLookDirsInDataBase.
            RunSql("Delete * from FtpDirLib where ftpName=?", staticFtp.FtpName);
        }

        /// <summary>
        /// 保存当前站点的上传目录
        /// </summary>
        internal static bool SaveLocaDirInDataBase(string name, string path, string port, string ftpdir, int auto)
        {
            // Inserts or updates the row keyed by dirName and returns whether the command ran; the
            // FTP site is always the current staticFtp.FtpName.
            string p = Rk("Select * from LocaDirLib where dirName=?", "dirName", name);
            if (p == "")
                return RunSql(@"Insert into LocaDirLib (dirName,dirpath,printport,ftpDirname,FtpName,AutoAddInFileList) Values (?,?,?,?,?,?)",
                    name, path, port, ftpdir, staticFtp.FtpName, auto);
            return RunSql(@"Update LocaDirLib Set dirpath=?,printport=?,ftpDirname=?,FtpName=?,AutoAddInFileList=? where dirName=?",
                path, port, ftpdir, staticFtp.FtpName, auto, name);
        }

         /// <summary>
         /// Inserts a site with a new id "f" plus three hex characters, or updates the row with the
         /// same fname, and returns whether the command ran without error.
         /// </summary>
         internal static bool SaveFtpInMDB(string name, string url, string user, string pass, string test)
         {
             bool rc = false;
             string p = staticData.Rk("Select * from FtpLIB where fname=?", "fname", name);
             bool ok;
             if (p == "")
             {
                 ok = staticData.RunSql(@"Insert into FtpLIB (fid,fname,furl,fuser,fpass,testFILE) Values (?,?,?,?,?,?)",
                     "f" + staticData.GetGuid(3), name, url, user, pass, test);
             }
             else
             {
                 ok = staticData.RunSql(@"Update FtpLib Set furl=?,fuser=?,fpass=?,testFILE=? where fname=?",
                     url, user, pass, test, name);
             }
             if (ok)
                 rc = true;
             return rc;
         }
    }
}
