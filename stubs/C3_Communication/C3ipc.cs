// Stand-in for the drive manager's IPC library (C3_Communication). On Windows it talks to the
// running C3MGR2 by window messages; here no drive manager runs, so the drive project, the values
// C3MGR2 would answer with, is a plain INI file named by the environment variable C3MGR_PROJECT,
// read and written through the kernel32 stand-in's profile calls:
//   [SYSTEM]    system info items (11 = database folder), LANGUAGE = C3MGR_LanguageID
//   [CFG]       config objects by number        [MSR]    string values by number
//   [ARR]       the recipe array as row,col     [ONLINE] the drive's online objects as obj.sub
//   [DB<table>] string tables by id             [DW]     object captions by number
//   [PRJ]       the project actions asked for; a new drive type is also set as [CFG] 10
// Connected means the file exists. The window handle is ignored and no messages arrive. The
// wizard's mode comes from its command line: -SELECTOR, -REFRESH, otherwise configuration.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace C3_Communication
{
    public class C3ipc
    {
        [DllImport("kernel32")]
        static extern int WritePrivateProfileString(string section, string key, string value, string fileName);
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder result, int size, string fileName);

        private readonly string projectPath;

        public C3ipc(IntPtr hwnd)
        {
            string path = Environment.GetEnvironmentVariable("C3MGR_PROJECT");
            projectPath = string.IsNullOrEmpty(path) ? "" : Path.GetFullPath(path);
        }

        /// <summary>The drive manager interface; null when no drive project is there.</summary>
        public object pC3Mgr2
        {
            get { return C3Mgr_ConnectionOK() ? projectPath : null; }
        }

        public bool DCPSelectorMode
        {
            get { return HasArgument("-SELECTOR"); }
        }

        public bool DCPRefreshMode
        {
            get { return HasArgument("-REFRESH"); }
        }

        public bool DCPConfigMode
        {
            get { return !DCPSelectorMode && !DCPRefreshMode; }
        }

        private static bool HasArgument(string name)
        {
            return Array.Exists(Environment.GetCommandLineArgs(), a => a.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        private string Rd(string section, string key)
        {
            var result = new StringBuilder(1024);
            GetPrivateProfileString(section, key, "\u0001", result, 1024, projectPath);
            return result.ToString() == "\u0001" ? null : result.ToString();
        }

        private bool Wr(string section, string key, string value)
        {
            return C3Mgr_ConnectionOK() && WritePrivateProfileString(section, key, value, projectPath) != 0;
        }

        public void C3MGR_WmCopyDataMessage(ref Message m)
        {
        }

        public bool C3Mgr_ConnectionOK()
        {
            return projectPath != "" && File.Exists(projectPath);
        }

        public string C3Mgr_GetProcessInfo()
        {
            return "C3MGR2 project: " + projectPath;
        }

        public void C3MGR_DisableMainWindow()
        {
            Wr("PRJ", "MainWindow", "disabled");
        }

        public void C3MGR_EnableMainWindow()
        {
            Wr("PRJ", "MainWindow", "enabled");
        }

        public void IPC_GUI_RefreshOverviewGrid()
        {
            Wr("PRJ", "OverviewRefreshed", "1");
        }

        public int C3MGR_LanguageID
        {
            get
            {
                int id;
                return int.TryParse(Rd("SYSTEM", "LANGUAGE"), out id) ? id : 1;
            }
        }

        /// <summary>Item 11 is the database folder, as a full path; without it the DB folder beside the program.</summary>
        public string IPC_GetSystemInfoStr(int item)
        {
            string s = Rd("SYSTEM", item.ToString());
            if (item == 11)
            {
                return s == null ? Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DB")
                    : Path.GetFullPath(Path.Combine(Path.GetDirectoryName(projectPath), s));
            }
            return s ?? "";
        }

        public string IPC_RdCFGStrValue(int no)
        {
            return Rd("CFG", no.ToString()) ?? "";
        }

        public bool IPC_RdCFGIntValue(int no, ref int value, int defaultValue)
        {
            if (int.TryParse(Rd("CFG", no.ToString()), out value))
            {
                return true;
            }
            value = defaultValue;
            return false;
        }

        public bool IPC_WrCFGIntValue(int no, int value)
        {
            return Wr("CFG", no.ToString(), value.ToString());
        }

        public bool IPC_RdCFGMsrValue(int no, ref string value, string defaultValue)
        {
            value = Rd("MSR", no.ToString());
            if (value != null)
            {
                return true;
            }
            value = defaultValue;
            return false;
        }

        public bool IPC_WrCFGMsrValue(int no, string value)
        {
            return Wr("MSR", no.ToString(), value);
        }

        public double IPC_RdCFG_DblArrValue(int row, int col, double defaultValue)
        {
            double value;
            return double.TryParse(Rd("ARR", row + "," + col), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public bool IPC_WrCFG_DblArrValue(int row, int col, double value)
        {
            return Wr("ARR", row + "," + col, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public bool IPC_OPT_DisableCyclicCommunication()
        {
            return C3Mgr_ConnectionOK();
        }

        public bool IPC_ONLINE_RdObj(int obj, int sub, ref string value)
        {
            string s = Rd("ONLINE", obj + "." + sub);
            if (s == null)
            {
                return false;
            }
            value = s;
            return true;
        }

        public bool IPC_ONLINE_WrObj(int obj, int sub, string value)
        {
            return Wr("ONLINE", obj + "." + sub, value);
        }

        public bool IPC_COM_OpenComPort()
        {
            return C3Mgr_ConnectionOK();
        }

        public bool IPC_COM_CloseComPort()
        {
            return C3Mgr_ConnectionOK();
        }

        /// <summary>The drive writes numbers with a decimal point; this gives them the current culture's separator.</summary>
        public string C3_DecimalPointCorrection(string value)
        {
            return value.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        public string IPC_DB_getstr(int table, int id)
        {
            return Rd("DB" + table, id.ToString()) ?? "";
        }

        public string IPC_DB_DW_getstr(int no)
        {
            return Rd("DW", no.ToString()) ?? "";
        }

        /// <summary>The new drive type becomes the project's type, read back as config string 10; an empty type is refused.</summary>
        public bool IPC_PRJ_SelectNewCompaxType(string type)
        {
            return !string.IsNullOrEmpty(type) && Wr("PRJ", "DriveType", type) && Wr("CFG", "10", type);
        }

        /// <summary>A motor id of 0 or less is refused.</summary>
        public bool IPC_PRJ_SelectNewMotor(int motorId)
        {
            return motorId > 0 && Wr("PRJ", "Motor", motorId.ToString());
        }

        public bool IPC_PRJ_SetModifiedFlag()
        {
            return Wr("PRJ", "Modified", "1");
        }

        public bool IPC_VBS_ExecuteInitScript()
        {
            return Wr("PRJ", "InitScript", "1");
        }
    }
}
