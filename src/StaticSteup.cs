/*
 * Checks and records a machine-bound registration made of three text files and a serial number
 * derived from the processor ID. SaveSetupData accepts a serial only if it equals MakeSNFromCPUid
 * for the given CPU ID. It then writes a pointer file holding a fresh user GUID, a user record
 * named by that GUID, and a system record in the Windows system folder named by a second GUID.
 * GetUserName follows the same chain back, cross-checks both pipe-separated records field by field
 * and recomputes the serial for the current CPU, and only then fills the static user fields and
 * sets State. All file access goes through staticFile, so AppPath must be set before Init or any
 * other call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Management;

namespace RPC
{
    public static class StaticSteup
    {
        /// <summary>
        /// Registration details cached by GetUserName; they keep their defaults (empty strings,
        /// DateTime.MinValue, false) until a full check succeeds.
        /// </summary>
        static string username = "";
        static string useroffice = "";
        static string userguid = "";
        static DateTime usertime = new DateTime();
        static bool state = false;
        /// <summary>
        /// Public and never written in this class, so any meaning of -1 is decided by callers.
        /// </summary>
        public static int UserState=-1;

        /// <summary>
        /// Runs the full registration check once so State and the user properties are filled before
        /// they are read.
        /// </summary>
        public static void Init()
        {
            GetUserName();
        }

        /// <summary>
        /// 用户办理处
        /// </summary>
        public static string UserOffice
        {
            get { return useroffice; }
        }
        /// <summary>
        /// 用户注册时间
        /// </summary>
        public static string UserTime
        {
            get { return usertime.ToShortDateString(); }
        }
        /// <summary>
        /// 本机注册状态
        /// </summary>
        public static bool State
        {
            get { return state; }
        }
        /// <summary>
        /// 用于身份识别的GUID号
        /// </summary>
        public static string UserGuid
        {
            get { return userguid; }
        }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public static string UserName
        {
            get
            {
                // An empty name means either no check has run yet or the machine is not
                // registered, so on an unregistered machine every read reruns the whole file and
                // WMI check.
                if (username == "") { GetUserName(); }
                return username;
            }
        }
        
     
        /// <summary>
        /// Returns the registered user name, or "" when any step of the chain fails. The fields are
        /// assigned only inside the innermost branch, so a partial match leaves them unchanged. A
        /// date field that DateTime.Parse cannot read raises an exception out of this method.
        /// </summary>
        private static string GetUserName()
        {

            string res = "";
            username = "";
            //先获取本机的GUID值
            string guid = Guid.NewGuid().ToString();
            string pcguid =staticFile.ReadTextFile(staticFile.AppPath+"FMTdata\\guid.VXD").Trim();

            // The fresh GUID only supplies the expected length of a GUID string (36 characters in
            // the default format). IsPlainFileName keeps the pointer value usable as a bare file
            // name inside AppPath.
            if (pcguid.Length == guid.Length && IsPlainFileName(pcguid))
            {
                string userdata = staticFile.ReadTextFile(staticFile.AppPath + pcguid + ".ex_").Trim();
                if (userdata != "")
                {
                    string[] userdt = userdata.Split('|');
                    // A record must have exactly seven fields in the order written by
                    // SaveSetupData, because every check below reads them by position.
                    if (userdt.Length == 7)
                    {
                        //belvenix_2012|LocalGUID|UserOffice|UserName|RegDate|SystemGUID|belvenix
                        if (userdt[1].Trim() == pcguid
                            && DateTime.Parse(userdt[4]) <= DateTime.Today
                            && userdt[6].Trim() == "belvenix"
                            && userdt[0].Trim() == "belvenix_2012"
                            && IsPlainFileName(userdt[5].Trim()))
                        {

                            // The system record lives in the Windows system folder under the
                            // system GUID from field 5, so removing the application folder alone
                            // leaves it in place.
                            string syskey = staticFile.ReadTextFile(staticFile.SystemPath + "\\" + userdt[5].Trim() + ".vxd");
                            if (syskey != "")
                            {
                                //belvenix_2012|SystemGUID|UserName|RegDate|SN|CPUid|belvenix
                                string[] sysdt = syskey.Split('|');
                                if (sysdt.Length == 7)
                                {
                                    // Links the two records: the system record must repeat the
                                    // system GUID, the user name and the registration date string
                                    // from the user record, each compared after trimming.
                                    if (sysdt[0].Trim() == "belvenix_2012" &&
                                        sysdt[1].Trim() == userdt[5].Trim() &&
                                        sysdt[2].Trim() == userdt[3].Trim() &&
                                        sysdt[3].Trim() == userdt[4].Trim() &&
                                        sysdt[6].Trim() == "belvenix")
                                    {
                                        //获取本机CPU
                                        string cpuid = GetCPUid();
                                        // sk is the CPU ID stored at registration and sn is the
                                        // serial stored with it. The machine passes only if the
                                        // live CPU ID equals the stored one and the serial
                                        // regenerated from it with the local key file equals the
                                        // stored serial.
                                        string sk = sysdt[5].Trim();
                                        string cpusn = MakeSNFromCPUid(cpuid);
                                        string sn = sysdt[4].Trim();
                                        if (cpuid == sk && sn == cpusn)
                                        {
                                            res = userdt[3].Trim();
                                            username = res;
                                            useroffice = userdt[2].Trim();
                                            state = true;
                                            usertime = DateTime.Parse(userdt[4].Trim());
                                            userguid = userdt[1].Trim();
                                        }

                                    }

                                }

                            }

                        }

                    }

                }


            }

            return res;
        }
        /// <summary>
        /// True for a non-empty string with no character from Path.GetInvalidFileNameChars, which
        /// rules out directory separators in names combined with a folder path.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return name.Length > 0 && name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
        }
        /// <summary>
        /// Returns the per-install key text from Ftpiquandct.dat, creating the file on first use
        /// from a fixed first part and 16 values from staticData.GetGuid(36), joined by dashes into
        /// 17 parts. Because this file is generated locally, a serial computed on one install
        /// matches another only if both share the file. Returns "" when the new file cannot be
        /// saved, which makes every serial empty.
        /// </summary>
        private static string GetSnKeyFileText()
        {
            if (System.IO.File.Exists(staticFile.AppPath+"\\Ftpiquandct.dat"))
            {
                return staticFile.ReadTextFile(staticFile.AppPath + "\\Ftpiquandct.dat");

            }
            else
            {
                string[] keys = new string[17];
                keys[0] = "belvenixFtpiquandct";
                for (int i = 1; i < keys.Length; i++)
                {
                    keys[i] = staticData.GetGuid(36);
                }

                string res = string.Join("-", keys);
                if (staticFile.SaveTextFile(staticFile.AppPath + "\\Ftpiquandct.dat", res)) return res;
                else return "";
            }
        }
        /// <summary>
        /// Uses the same serial steps as the single-argument overload, but takes its key text from
        /// keyfile when that file exists and otherwise falls back to the application key file.
        /// </summary>
        private static string MakeSNFromCPUid(string cpuid, string keyfile)
        {
            string keyfiletxt = "";
            if (System.IO.File.Exists(keyfile))
            {
                keyfiletxt = staticFile.ReadTextFile(keyfile);
            }
            else
            {
                keyfiletxt = GetSnKeyFileText();
            }
            string sn = "";
            // Each of the 16 loop steps reads one CPU ID character, so shorter IDs give "". Key
            // text that does not split into 17 parts starting with the fixed first part also gives
            // "".
            if (cpuid.Length >= 16)
            {
                string[] keys = keyfiletxt.Split('-');
                if (keys.Length == 17)
                {
                    if (keys[0] == "belvenixFtpiquandct")
                    {
                        for (int i = 1; i < keys.Length; i++)
                        {
                            // Each CPU ID character is read as a hex digit, so intt is 0 to 15 and
                            // chooses which key part supplies the next serial character; non-hex
                            // and lowercase characters count as 0, which selects the fixed first
                            // part.
                            int intt = GetINT(cpuid.Substring(i - 1, 1));
                            // The character position is intt*2 plus i mod 4, at most 15*2+3 = 33,
                            // so each key part needs at least 34 characters. Example: if the first
                            // CPU ID character is "B", then i=1 and intt=11, and the character at
                            // index 23 of keys[11] is taken.
                            sn += (keys[intt].Substring(((intt * 2) + (i % 4)), 1));
                            // A dash follows steps 3, 6, 9, 12 and 15, so a full serial is 16
                            // characters plus 5 dashes, grouped 3-3-3-3-3-1, and it is returned in
                            // upper case.
                            if (i % 3 == 0) sn += "-";
                        }
                        
                    }
                }
            }
           return sn.ToUpper();
        }
        /// <summary>
        /// Builds the serial from the application key file only. SaveSetupData, GetUserName and
        /// GetSn(string) all use this overload, so they agree as long as that file stays unchanged.
        /// </summary>
        private static string MakeSNFromCPUid(string cpuid)
        {
            string  sn = "";
            if (cpuid.Length >= 16)
            {
                string keyfiletxt = GetSnKeyFileText();

                string[] keys = keyfiletxt.Split('-');
                if (keys.Length == 17)
                {
                    if (keys[0] == "belvenixFtpiquandct")
                    {
                        for (int i = 1; i < keys.Length; i++)
                        {
                            int intt = GetINT(cpuid.Substring(i - 1, 1));
                            sn += (keys[intt].Substring(((intt * 2) + (i % 4)), 1));
                            if (i % 3 == 0) sn += "-";
                        }

                    }
                }
            }
            return sn.ToUpper();
        }
        /// <summary>
        /// Maps one upper-case hex digit to 0 to 15; any other string, including lowercase a to f,
        /// gives 0.
        /// </summary>
        private static int GetINT(string value)
        {
            int res = 0;
            switch (value)
            {
                case "0": res = 0; break;
                case "1": res = 1; break;
                case "2": res = 2; break;
                case "3": res = 3; break;
                case "4": res = 4; break;
                case "5": res = 5; break;
                case "6": res = 6; break;
                case "7": res = 7; break;
                case "8": res = 8; break;
                case "9": res = 9; break;
                case "A": res = 10; break;
                case "B": res = 11; break;
                case "C": res = 12; break;
                case "D": res = 13; break;
                case "E": res = 14; break;
                case "F": res = 15; break;
                default: res = 0; break;
            }
            return res;
        }
        public static string CPUid
        {
            get { return GetCPUid(); }
        }
        /// <summary>
        /// Returns the ProcessorId of the first Win32_Processor instance from WMI. It returns
        /// sixteen "F" characters when that value is empty or any step throws. With no instance,
        /// strCpuID stays null and the Length check throws into the catch, whose fallback is just
        /// long enough for the serial routines.
        /// </summary>
        private static string GetCPUid()
        {
            try
            {


                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                string strCpuID = null;
                foreach (ManagementObject mo in moc)
                {
                    strCpuID = mo.Properties["ProcessorId"].Value.ToString();
                    break;
                }
                if (strCpuID.Length < 1)
                {
                    return "FFFFFFFFFFFFFFFF";
                }
                return strCpuID;
            }
            catch
            {
                return "FFFFFFFFFFFFFFFF";
            }

        }

        /// <summary>
        /// Registers the machine when sn equals the serial derived from cpuid, writing the pointer
        /// file, then the user record, then the system record. SaveTextFile results are not
        /// checked, so true means only that the serial matched. Both GUIDs are new on each call, so
        /// records from an earlier registration stay on disk unless ClearSoftRegData ran first.
        /// </summary>
        internal static bool SaveSetupData(string sn, string cpuid, string username, string useroffice)
        {
            try
            {
                if (sn == MakeSNFromCPUid(cpuid))
                {
                    //SN匹配
                    //动态创建GUID
                    string uguid = Guid.NewGuid().ToString();//用户识别
                    string sysguid = Guid.NewGuid().ToString();//系统识别
                                                               //保存注册文件
                                                               //保存用户数据|七个信息
                    string[] uskey = new string[7];
                    // The field order of both arrays must match the positions GetUserName reads.
                    uskey[0] = "belvenix_2012";
                    uskey[1] = uguid;//用户识别GUID
                    uskey[2] = useroffice;
                    uskey[3] = username;
                    // The date is written with ToShortDateString in the current culture.
                    // GetUserName later parses it with DateTime.Parse and compares it as text with
                    // the system record, so both sides rely on the same culture settings.
                    uskey[4] = DateTime.Today.ToShortDateString();
                    uskey[5] = sysguid;//系统识别GUID
                    uskey[6] = "belvenix";
                    //保存系统数据|七个信息
                    string[] sykey = new string[7];
                    sykey[0] = "belvenix_2012";
                    sykey[1] = sysguid;//系统识别GUID
                    sykey[2] = username;
                    sykey[3] = uskey[4];
                    sykey[4] = sn;
                    sykey[5] = cpuid;
                    sykey[6] = "belvenix";
                    //保存本地账户Guid到安装目录下/FMTdata/guid.vxd
                    staticFile.SaveTextFile(staticFile.AppPath + "FMTdata\\guid.VXD", uguid);
                    //保存本地数据
                    staticFile.SaveTextFile(staticFile.AppPath + uguid + ".ex_", string.Join("|", uskey));
                    //保存系统数据
                    staticFile.SaveTextFile(staticFile.SystemPath + "\\" + sysguid + ".vxd", string.Join("|", sykey));
                    return true;
                  

                }
                else
                {
                    return false;
                }

            }
            catch { return false; }
        }

        /// <summary>
        /// Gives the serial for a CPU ID using the application key file.
        /// </summary>
        internal static string GetSn(string p)
        {
            return MakeSNFromCPUid(p);
        }

       /// <summary>
       /// Gives the serial for a CPU ID using the key text in file k when that file exists.
       /// </summary>
       internal static string GetSn(string p,string k)
        {
            return MakeSNFromCPUid(p,k);
        }

        /// <summary>
        /// Undoes a registration: deletes the system record named in the user record, then the user
        /// record, then blanks the pointer file. Static fields already filled by GetUserName are
        /// not cleared here.
        /// </summary>
        internal static void ClearSoftRegData()
        {
           string pcguid =staticFile.ReadTextFile(staticFile.AppPath + "FMTdata\\guid.VXD");
           if (pcguid != "" && IsPlainFileName(pcguid))
            {
                string userdata = staticFile.ReadTextFile(staticFile.AppPath + pcguid + ".ex_");
                if (userdata != "")
                {
                    string[] userdt = userdata.Split('|');
                    if (userdt.Length == 7)
                    {
                        string syskeyfile = userdt[5].Trim();
                        if (syskeyfile != "" && IsPlainFileName(syskeyfile)) {
                            staticFile.DeleteFile(staticFile.SystemPath + "\\" + syskeyfile + ".vxd");

                        }
                    }
                }

               // Runs whenever the pointer value is a plain file name, even if the user record was
               // missing or had the wrong field count.
               staticFile.DeleteFile(staticFile.AppPath + pcguid + ".ex_");
            }

            // Saving "" with FileMode.Create leaves an empty pointer file, which GetUserName then
            // rejects on length.
            staticFile.SaveTextFile(staticFile.AppPath + "FMTdata\\guid.VXD", "");
        }
    }
}
