using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RPC.Tests
{
    /// <summary>
    /// The print-site stand-in (stubs/ftpsite.sh) on a free port, for the whole run: site "print1",
    /// account site/sitepw, client user admin/adminpw.
    /// </summary>
    public sealed class Site : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "rpcsite" + Guid.NewGuid().ToString("N"));
        public readonly int Port;
        readonly Process ftp;

        public Site()
        {
            TcpListener l = new TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start(); Port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            ftp = Process.Start(new ProcessStartInfo("bash", "\"" + RepoFile("stubs/ftpsite.sh") + "\" \"" + Root + "\" " + Port + " print1 site sitepw admin adminpw") { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception("the site stand-in did not start");
        }

        public string Url { get { return "ftp://127.0.0.1:" + Port + "/"; } }

        public void Dispose()
        {
            try { ftp.Kill(); } catch { }
        }

        public static string RepoFile(string rel)
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return Path.Combine(d, rel);
        }

        /// <summary>
        /// A fresh program folder with a database made from the schema, opened the way Program
        /// opens it; with the site's row as the current site when asked.
        /// </summary>
        public string Fresh(bool withSite)
        {
            string dir = Path.Combine(Path.GetTempPath(), "rpc" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "DBLIB"));
            Directory.CreateDirectory(Path.Combine(dir, "FMTData"));
            using (SqliteConnection c = new SqliteConnection("Data Source=" + dir + "/DBLIB/RPC.mdb"))
            {
                c.Open();
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(RepoFile("src/DBLIB/RPC.sql")), c)) cmd.ExecuteNonQuery();
            }
            staticFile.AppPath = dir + "\\";
            string dbpath = staticFile.AppPath + "DBLIB" + "\\" + "RPC.mdb";
            Assert.True(staticData.StartConn("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbpath + ";Mode=ReadWrite|Share Deny None;Persist Security Info=False;Jet OLEDB:Database Password=DB_PASSWORD"), staticData.LastErrorString);
            staticApp.Admin_Name = ""; staticApp.Admin_Pass = ""; staticApp.Runing = false;
            if (withSite)
            {
                Assert.True(staticData.SaveFtpInMDB("print1", Url, "site", "sitepw", "print1.belvenix"));
                staticData.SetStartValue("StartFtpName", "'print1'");
                staticFtp.LoadFtp("print1");
            }
            else staticFtp.SetFtpData("", "", "", "", false);
            return dir;
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }

    /// <summary>
    /// Runs code that opens modal windows and answers them: message boxes are closed and their
    /// texts kept; any other modal form goes to the given answer.
    /// </summary>
    public static class Ui
    {
        public static List<string> Answer(Action act, Action<Form> answer = null)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) { texts.Add(text.GetValue(f) + "|" + f.Text); f.Close(); }
                    else if (answer != null) answer(f);
                }
            };
            t.Start();
            try { act(); }
            finally { t.Stop(); t.Dispose(); }
            return texts;
        }

        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// Runs a handler as a click would, and returns the texts of the messages it showed.
        /// </summary>
        public static List<string> Click(object o, string handler)
        {
            return Answer(() => Call(o, handler, o, EventArgs.Empty));
        }

        /// <summary>
        /// Closes a main window for real: its own closing would only hide it to the tray.
        /// </summary>
        public static void Close(frmClient main)
        {
            if (main == null) return;
            Set(main, "ExitOK", true);
            main.Dispose();
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }
    }
}
