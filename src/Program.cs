/*
 * Opens the RPC.mdb database in the DBLIB subfolder through staticData. Only if that succeeds does
 * it create the frmClient window, store it in staticApp.frmclient and run it; on failure the error
 * text is shown and Main returns without running a form.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace RPC
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
                   // StartupPath ends in a backslash only at a drive root such as C:\ (three
                   // characters), so one is added in every other case.
                   staticFile.AppPath=Application.StartupPath; if (staticFile.AppPath.Length != 3) staticFile.AppPath += "\\"; 
                    string dbpath = staticFile.AppPath + "DBLIB" + "\\" + "RPC.mdb";
                    string connstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbpath+";Mode=ReadWrite|Share Deny None;Persist Security Info=False;Jet OLEDB:Database Password=DB_PASSWORD";
                    if(!staticData.StartConn(connstr))
                    {
                        MessageBox.Show(staticData.LastErrorString, "连接数据库失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                    }
                    else
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        staticApp.frmclient = new frmClient();
                        Application.Run(staticApp.frmclient);  
                    }
        }


    }
}
