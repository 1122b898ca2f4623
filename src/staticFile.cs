/*
 * Provides file and shell helpers: fixed Windows folders, the application base path, whole-file
 * text reads and writes with Encoding.Default, deletion, cmd.exe execution, a daily command log
 * and a logo loader. Most methods swallow exceptions and report failure only through "" or false.
 * AppPath is plain shared state that stays "" until set, and callers append relative names to it
 * directly.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
namespace RPC
{
    public static class staticFile
    {
        /// <summary>
        ///     /// 得到Windows系统文件路径
        /// </summary>
        public static string SysPath
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Windows); }
        }
        /// <summary>
        /// 程序文件加载路径
        /// </summary>
        static string _apppath = "";
        /// <summary>
        /// Several callers append names such as "FMTdata\\guid.VXD" directly, so the value should
        /// end with a directory separator.
        /// </summary>
        public static string AppPath {
            get { return _apppath; }
            set { _apppath = value; }
        }

        /// <summary>
        /// 得到系统系统文件路径
        /// </summary>

        public static string SystemPath
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.System); }
        }
        /// <summary>
        /// 读取文本文件|读取成功返回文本，否则返回""
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static string ReadTextFile(string file)
        {
            // Returns "" both for a missing file and for any read error, so an empty file and a
            // failure look the same to callers.
            string res = "";
            if (System.IO.File.Exists(file))
            {
                try
                {
                    FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                    long fl = fs.Length;
                    byte[] dat = new byte[fl];
                    fs.Read(dat, 0, (int)fl);
                    fs.Close();
                    fs.Dispose();
                    // Decodes with Encoding.Default, the same encoding both SaveTextFile overloads
                    // write with, so text round-trips between them.
                    res = Encoding.Default.GetString(dat);
                }
                catch { }
            }
            return res;
        }
        /// <summary>
        /// Writes with a caller-chosen FileMode, for example Append for logs, and returns false on
        /// any exception, including a missing directory.
        /// </summary>
        public static bool SaveTextFile(string file, string dat, FileMode mode)
        {
            bool res = false;
            try
            {
                using (FileStream fs = new FileStream(file, mode)) {
                byte[] bbs = Encoding.Default.GetBytes(dat);
                fs.Write(bbs, 0 , bbs.Length);
                res = true; }

            }
            catch { }
            return res;

        }
        /// <summary>
        /// FileMode.Create replaces any existing content, so afterwards the file holds exactly dat.
        /// </summary>
        public static bool SaveTextFile(string file, string dat)
        {
            bool res = false;
            try
            {
                using (FileStream fs = new FileStream(file, FileMode.Create)) {
                byte[] bbs = Encoding.Default.GetBytes(dat);
                fs.Write(bbs, 0, bbs.Length);
                res = true; }

            }
            catch { }
            return res;

        }
        /// <summary>
        /// Exceptions from File.Delete, such as denied access or a locked file, reach the caller;
        /// false only means the file did not exist.
        /// </summary>
        internal static bool DeleteFile(string FilePath)
        {
            if (File.Exists(FilePath))
            {
                File.Delete(FilePath);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// 仅执行
        /// </summary>
        /// <param name="commandText"></param>
        public static void ExeCommand(string commandText, bool mode)
        {
            // Starts a hidden cmd.exe, types the command and "exit" into its standard input, then
            // closes the handle without waiting. The command may still be running when this
            // returns, and its output is never read.
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe ";
            p.StartInfo.UseShellExecute = false;
            //重定向标准输入、输出、错误流
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = false;
            p.StartInfo.CreateNoWindow = true;
            try
            {
                p.Start();
                p.StandardInput.WriteLine(commandText);
                p.StandardInput.WriteLine("exit ");
                
                p.Close();
             
            }
            catch { }

        }
        /// <summary>
        /// 执行内部命令并返回结果
        /// </summary>
        /// <param name="commandText"></param>
        public static string ExeCommand(string commandText)
        {
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe ";
            p.StartInfo.UseShellExecute = false;
            //重定向标准输入、输出、错误流
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            string output = null;
            try
            {
                p.Start();
                // No ErrorDataReceived handler is attached, so error text is discarded. The
                // returned text is everything cmd writes to standard output, not only the
                // command's own output.
                p.BeginErrorReadLine();
                p.StandardInput.WriteLine(commandText);
                p.StandardInput.WriteLine("exit ");
                // Error output is drained in the background and output is read to the end before
                // WaitForExit, so a full pipe cannot stall the child. On failure the exception
                // message is returned in place of output.
                output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                p.Close();

            }
            catch (Exception ex)
            {
                output = ex.Message;
            }
            return output;
        }
        internal static void SaveCmd(string cmds)
        {
            // The log name is DateTime.Today.ToString() with dashes, slashes, spaces and colons
            // removed. This gives one file per day, whose exact name depends on the current
            // culture's date format.
            string filename = DateTime.Today.ToString();
            filename = filename.Replace("-", "");
            filename = filename.Replace("/", "");
            filename = filename.Replace(" ", "");
            filename = filename.Replace(":", "");
            // The cmd.log folder under AppPath must already exist. Otherwise the FileStream
            // throws, SaveTextFile returns false, and the entry is dropped silently.
            string logfile = AppPath + "cmd.log\\!" + filename + ".log";

            SaveTextFile(logfile, cmds, FileMode.Append);
        }
        #region 图像存储

        /// <summary>
        /// Returns null when Logo.bmp is missing or unreadable; Image.FromFile keeps the file
        /// locked until the image is disposed.
        /// </summary>
        internal static System.Drawing.Image loadLogoPicInPic()
        {
            try
            { return System.Drawing.Image.FromFile(AppPath + "FMTdata\\Logo.bmp"); }
            catch { return null; }
        }
        #endregion
        /// <summary>
        /// Lists files directly in p whose extension is prn, given without the dot; a missing
        /// directory throws to the caller.
        /// </summary>
        internal static string[] GetDirFileList(string p , string prn)
        {
            string[] files = System.IO.Directory.GetFiles(p,"*." + prn, System.IO.SearchOption.TopDirectoryOnly);
            return files;
        }
    }
}
