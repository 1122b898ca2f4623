/*
 * Static helpers for a WinForms client. staticApp holds the current admin name and password, a
 * running flag and a shared client form reference. It also saves and restores ListView column
 * widths in one text file per control under the application folder. staticPrint lists installed
 * printers and reads each printer's port, supported paper sizes and status from WMI Win32_Printer
 * by device ID. It also fills a ListView or ComboBox from the PrinterLIB table returned by
 * staticData.Rt, and shows open or save file dialogs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace RPC
{
    static public class staticApp
    {
        public static string Admin_Name = ""; //当前管理员名称。
        public static string Admin_Pass = ""; //当前管理员口令。
        static bool _run = false;
        /// <summary>
        /// Plain wrapper over _run with no extra logic in either accessor.
        /// </summary>
        public static bool Runing
        {
            get { return _run; }
            set { _run = value; }
        }
        /// <summary>
        /// Shared client form reference; it starts as null.
        /// </summary>
        public static frmClient frmclient = null;


        /// <summary>
        /// Reads comma-separated widths from FMTData\LV&lt;control name&gt;.Data, the same file
        /// SaveLvSize writes. It applies them in order to the first min(values, columns) columns.
        /// Any failure is swallowed by the outer catch, so the control keeps its current widths
        /// from the failing column on.
        /// </summary>
        public static void loadLvSize(ListView Lv)
        {
            try
            {
                string m = staticFile.AppPath + "\\FMTData\\LV" + Lv.Name + ".Data";
                string lvs = staticFile.ReadTextFile(m);
                // For empty content, "".Split yields one empty element, so the loop runs and
                // int.Parse("") throws. The outer catch absorbs that, and all widths stay as they
                // were.
                string[] widths = (lvs.Length > 0) ? lvs.Split(',') : "".Split(',');
                if (widths.Length > 0)
                {
                    System.Windows.Forms.View OLDLVS = Lv.View;
                    // The view is switched to Details only while widths are set. The finally block
                    // puts the original view back even when a parse throws.
                    Lv.View = System.Windows.Forms.View.Details;//临时
                    // Caps the loop at the smaller count. For example, "80,120,60" on a two-column
                    // list sets 80 and 120 and ignores 60, while "80" on three columns sets only
                    // the first.
                    int jj = (widths.Length > Lv.Columns.Count) ? Lv.Columns.Count : widths.Length;

                    try
                    {
                        for (int ii = 0; ii < jj; ii++)
                        {
                            Lv.Columns[ii].Width = int.Parse(widths[ii]);
                        }
                    }
                    finally
                    {
                        Lv.View = OLDLVS;//回复...
                    }
                }

            }
            catch
            { }
        }//end sub.. load
        /// <summary>
        /// Writes every column's width, comma-joined, to the path loadLvSize reads, so a saved list
        /// reloads column for column. For example, widths 80 and 120 give "80,120". A list with no
        /// columns writes nothing, and write errors are swallowed.
        /// </summary>
        public static void SaveLvSize(ListView LV)
        {
            if (LV.Columns.Count > 0)
            {
                try
                {
                    string m = staticFile.AppPath + "\\FMTData\\LV" + LV.Name + ".Data";
                    string[] widths = new string[LV.Columns.Count];
                    for (int i = 0; i < LV.Columns.Count; i++) widths[i] = LV.Columns[i].Width.ToString();
                    string sls = string.Join(",", widths);
                    staticFile.SaveTextFile(m, sls);
                }
                catch { }
            }
        }//end sub.savesize

        internal static string GetMeTitle()
        {
            return "Remote Printing Assistant Client Ver";
        }
    }


    static public class staticPrint
    {
        public static string LastErrorString = "";
        /// <summary>
        /// Joins installed printer names with "|", adding no separator before the first. For
        /// example, P1 and P2 give "P1|P2", and no printers gives "".
        /// </summary>
        public static string GetPrintListString()
        {
            string li = "";
            foreach (string strPrint in System.Drawing.Printing.PrinterSettings.InstalledPrinters)//显示本机打印列表。
            {
                if (li == "") li = strPrint;
                else
                    li += "|" + strPrint;
            }
            return li;
        }
        /// <summary>
        /// Replaces the combo's items with the installed printer names and returns true
        /// unconditionally.
        /// </summary>
        public static bool GetPrintList(ComboBox cmb)
        {
            cmb.Items.Clear();
            foreach (string strPrint in System.Drawing.Printing.PrinterSettings.InstalledPrinters)//显示本机打印列表。
            {
                cmb.Items.Add(strPrint);
            }
            return true;
        }


        /// <summary>
        /// Rebuilds the list from PrinterLIB ordered by port. Each item is keyed by the row id. Its
        /// text is the port looked up live through WMI from the stored name, not the port column.
        /// Subitems are name, PageSize and the live status text. Each row therefore costs two WMI
        /// lookups, and a null table leaves the list empty.
        /// </summary>
        internal static void LoadPrintList(ListView LV)
        {
            LV.Items.Clear();
            System.Data.DataTable li = staticData.Rt("Select * from PrinterLIB order by port");
            if (li != null)
            {//有结果
                for (int i = 0; i < li.Rows.Count; i++)
                {
                    ListViewItem ilv = new System.Windows.Forms.ListViewItem();
                    ilv.Name = li.Rows[i]["id"].ToString().Trim();
                    ilv.Text = staticPrint.GetPrinterPort(li.Rows[i]["name"].ToString().Trim());
                    ilv.SubItems.Add(li.Rows[i]["name"].ToString().Trim());
                    ilv.SubItems.Add(li.Rows[i]["PageSize"].ToString().Trim());
                    ilv.SubItems.Add(staticPrint.GetPrintState(li.Rows[i]["name"].ToString().Trim()));
                    ilv.ImageKey = "print";
                    LV.Items.Add(ilv);
                }
            }
        }

        /// <summary>
        /// Makes a printer name fit inside the single-quoted key of a WMI object path. Backslashes
        /// are doubled first, so the backslashes added before quotes are not doubled again. For
        /// example, \\srv\P'1 becomes \\\\srv\\P\'1. Null gives "".
        /// </summary>
        private static string EscapeWmiKey(string value)
        {
            if (value == null) return "";
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Binds to the Win32_Printer instance with this device ID and returns its trimmed
        /// PortName. If the printer is missing, the property is null or the query fails, the catch
        /// leaves the result as "".
        /// </summary>
        public static string GetPrinterPort(string printname)
        {
            string pp = "";
            try
            {
                string wql = "win32_printer.DeviceId='" + EscapeWmiKey(printname) + "'";
                System.Management.ManagementObject m = new System.Management.ManagementObject(wql);
                m.Get();
                pp = m.Properties["PortName"].Value.ToString().Trim();
            }
            catch
            {

            }
            return pp;
        }
        /// <summary>
        /// Maps each code in the printer's PaperSizesSupported array to the name at that index of
        /// the 60-entry table. For example, codes [7, 22] give ["Letter", "A4"]. This helper has no
        /// try/catch, so a missing printer, a null property or a code of 60 or more throws to the
        /// caller.
        /// </summary>
        public static string[] GetPrinterPageSize(string printname)
        {
            string[] PaperSizeList = new string[60];
            PaperSizeList[00] = "Unknown";
            PaperSizeList[01] = "Other";
            PaperSizeList[02] = "A";
            PaperSizeList[03] = "B";
            PaperSizeList[04] = "C";
            PaperSizeList[05] = "D";
            PaperSizeList[06] = "E";
            PaperSizeList[07] = "Letter";
            PaperSizeList[08] = "Legal";
            PaperSizeList[09] = "NA-10x13-Envelope";
            PaperSizeList[10] = "NA-9x12-Envelope";
            PaperSizeList[11] = "NA-Number-10-Envelope";
            PaperSizeList[12] = "NA-7x9-Envelope";
            PaperSizeList[13] = "NA-9x11-Envelope";
            PaperSizeList[14] = "NA-10x14-Envelope";
            PaperSizeList[15] = "NA-Number-9-Envelope";
            PaperSizeList[16] = "NA-6x9-Envelope";
            PaperSizeList[17] = "NA-10x15-Envelope";
            PaperSizeList[18] = "A0";
            PaperSizeList[19] = "A1";
            PaperSizeList[20] = "A2";
            PaperSizeList[21] = "A3";
            PaperSizeList[22] = "A4";
            PaperSizeList[23] = "A5";
            PaperSizeList[24] = "A6";
            PaperSizeList[25] = "A7";
            PaperSizeList[26] = "A8";
            PaperSizeList[27] = "A9A10";
            PaperSizeList[28] = "B0";
            PaperSizeList[29] = "B1";
            PaperSizeList[30] = "B2";
            PaperSizeList[31] = "B3";
            PaperSizeList[32] = "B4";
            PaperSizeList[33] = "B5";
            PaperSizeList[34] = "B6";
            PaperSizeList[35] = "B7";
            PaperSizeList[36] = "B8";
            PaperSizeList[37] = "B9";
            PaperSizeList[38] = "B10";
            PaperSizeList[39] = "C0";
            PaperSizeList[40] = "C1";
            PaperSizeList[41] = "C2";
            PaperSizeList[42] = "C3";
            PaperSizeList[43] = "C4";
            PaperSizeList[44] = "C5";
            PaperSizeList[45] = "C6";
            PaperSizeList[46] = "C7";
            PaperSizeList[47] = "C8";
            PaperSizeList[48] = "ISO-Designated";
            PaperSizeList[49] = "JIS B0";
            PaperSizeList[50] = "JIS B1";
            PaperSizeList[51] = "JIS B2";
            PaperSizeList[52] = "JIS B3";
            PaperSizeList[53] = "JIS B4";
            PaperSizeList[54] = "JIS B5";
            PaperSizeList[55] = "JIS B6";
            PaperSizeList[56] = "JIS B7";
            PaperSizeList[57] = "JIS B8";
            PaperSizeList[58] = "JIS B9";
            PaperSizeList[59] = "JIS B10";

            ushort[] PaperSizes = null;
            string wql = "win32_printer.DeviceId='" + EscapeWmiKey(printname) + "'";
            System.Management.ManagementObject m = new System.Management.ManagementObject(wql);
            m.Get();
            // The cast requires WMI to return the property as a ushort array.
            PaperSizes = (ushort[])m.Properties["PaperSizesSupported"].Value;
            string[] result = new string[PaperSizes.Length];
            // The result keeps the printer's order and length, including any duplicate codes.
            for (int i = 0; i < PaperSizes.Length; i++) result[i] = PaperSizeList[PaperSizes[i]];

            return result;
        }

        /// <summary>
        /// Reads PrinterStatus and maps 1 through 8 to fixed labels. If the query fails,
        /// printerStatus stays 0 and falls to the default branch. That branch appends the raw
        /// number, so a failed lookup shows 未知0.
        /// </summary>
        public static string GetPrintState(string printname)
        {
            int printerStatus = 0;
            try
            {
                string wql = "win32_printer.DeviceId='" + EscapeWmiKey(printname) + "'";
                System.Management.ManagementObject m = new System.Management.ManagementObject(wql);
                m.Get();
                printerStatus = Convert.ToInt32(m.Properties["PrinterStatus"].Value);
            }
            catch
            {

            }

            string pp = "";
            switch (printerStatus)
            {
                case 1:
                    pp = "其他状态";
                    break;
                case 2:
                    pp = "未知";
                    break;
                case 3:
                    pp = "空闲";
                    break;
                case 4:
                    pp = "正在打印";
                    break;
                case 5:
                    pp = "预热";
                    break;
                case 6:
                    pp = "停止打印";
                    break;
                case 7:
                    pp = "打印中";
                    break;
                case 8:
                    pp = "离线";
                    break;
                default:
                    pp = "未知" + printerStatus.ToString();
                    break;

            }
            return pp;
        }

        /// <summary>
        /// Queries the port of each installed printer through WMI and compares it to the argument,
        /// trimmed and case-insensitive. It returns the first matching name, trimmed, or "" when
        /// none match. A printer whose lookup fails reports port "", so an empty port argument
        /// matches the first such printer.
        /// </summary>
        internal static string GetPrintNameFromPort(string port)
        {
            string rn = "";
            foreach (string strPrint in System.Drawing.Printing.PrinterSettings.InstalledPrinters)//显示本机打印列表。
            {
                if (GetPrinterPort(strPrint).Trim().ToLower() == port.Trim().ToLower())
                {
                    rn = strPrint.Trim();
                    break;
                }
            }
            return rn;
        }

        /// <summary>
        /// The fer value is used as a standard WinForms filter string such as "Text|*.txt". Any
        /// mode other than "open" or "save" returns "" without showing a dialog.
        /// </summary>
        internal static string GetAFilePath(string dirs, string fer, string mode)
        {
            string rn = "";
            if (mode == "open")
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = "请打开一个文件";
                openFileDialog.Filter = fer;
                openFileDialog.InitialDirectory = dirs;
                // The dialog result is not checked, so FileName is returned whether or not the
                // user confirmed. Cancelling a fresh dialog leaves it empty.
                openFileDialog.ShowDialog();
                rn = openFileDialog.FileName;
            }
            else
                if (mode == "save")
                {
                    SaveFileDialog openFileDialog = new SaveFileDialog();
                    openFileDialog.Title = "请输入一个文件名";
                    openFileDialog.Filter = fer;
                    openFileDialog.InitialDirectory = dirs;
                    openFileDialog.ShowDialog();
                    rn = openFileDialog.FileName;

                }
                else
                {
                    rn = "";
                }
            return rn;
        }

        /// <summary>
        /// Fills the combo from PrinterLIB, using the stored port column rather than a WMI lookup.
        /// Each entry is "port|name|PageSize", such as "LPT1|P1|A4". A null table leaves the combo
        /// empty.
        /// </summary>
        internal static void LoadPrintList(ComboBox LV)
        {
            LV.Items.Clear();
            System.Data.DataTable li = staticData.Rt("Select * from PrinterLIB order by port");
            if (li != null)
            {//有结果
                for (int i = 0; i < li.Rows.Count; i++)
                {
                    string tmp = li.Rows[i]["port"].ToString().Trim() + "|"
                        + li.Rows[i]["name"].ToString().Trim() + "|"
                        + li.Rows[i]["PageSize"].ToString().Trim();
                    LV.Items.Add(tmp);
                }
            }

        }
    }


}
