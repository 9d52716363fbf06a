/*
 * Collects the paths, versions and state of one local installation of the main program and offers
 * static helpers for INI files, the registry, Access databases, files, processes and an install
 * log. Initialize must run first. It fills C3_InstallInfo with the executable, DB, INI and OCX
 * paths, opens the main MDB to read two C3SYS strings, and finally points the INI helpers at the
 * INI file in the DB folder. All INI helpers share _INI_FilePath, so INI_SetReleaseNfo redirects
 * every later read and write until INI_SetCompax3Ini is called again. All SQL helpers share the
 * one connection C3Mgr_MDB: each SQL_Get method reopens it on its own path, queries it, and closes
 * it before returning.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;

namespace C3_SystemInfo
{
    public class Core
    {
        /// <summary>
        /// Selects which ComputerInfo figure HW_GetMemoryInfo returns.
        /// </summary>
        public enum MemoryInfo
        {
            AvailPhysMemory,
            TotalPhysMemory,
            AvailVirtMemory,
            TotalVirtMemory
        }

        /// <summary>
        /// Selects the unit for HW_GetMemoryInfo; each step up divides by a further 1024.
        /// </summary>
        public enum MemorySize
        {
            Bytes,
            kBytes,
            MBytes,
            GBytes
        }

        /// <summary>
        /// The one shared connection. MDB_InitDataBase disposes it and replaces it, so only one
        /// database is open at any time, and a reader obtained earlier belongs to whichever file
        /// was opened last.
        /// </summary>
        public static OleDbConnection C3Mgr_MDB;
        /// <summary>
        /// Set by SQL_GetNewCommand before the command runs, so after a failing query it still
        /// holds that statement's text.
        /// </summary>
        public static string SQL_LastCmd;
        /// <summary>
        /// Null until INS_OpenInstallLog runs; the INS_Add methods check for null and do nothing
        /// without a log.
        /// </summary>
        public static StreamWriter InstallLog;
        public static string InstallLogPath;
        /// <summary>
        /// Rebuilt from scratch by each ADMIN_CheckOtherInstalls call.
        /// </summary>
        public static List<C3_InstInfo> OtherInstalls;

        /// <summary>
        /// Returns nonzero on success; the INI_Wr methods pass this value straight back to their
        /// callers.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        private static extern int WritePrivateProfileString(string section, string key, string value, string fileName);

        /// <summary>
        /// The byte[] form returns raw ANSI bytes, which INI_RdStr and INI_GetKeyNames decode
        /// themselves.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        private static extern int GetPrivateProfileString(string section, string key, string defaultValue, byte[] Result, int size, string fileName);

        /// <summary>
        /// Reads the system win.ini instead of a named file.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        private static extern int GetProfileString(string section, string key, string defaultValue, StringBuilder result, int size);

        /// <summary>
        /// Finds the main executable by trying, in order, the passed path, the executable's name
        /// next to this program, and the EXE value under the shared registry key, then derives
        /// every other path from it and from the registry. If none of the three candidates exists,
        /// it returns early and leaves the remaining fields at their reset values.
        /// </summary>
        public static void Initialize(string cpx3ExePath)
        {
            // Clears values from any earlier run, so an early return cannot leave stale paths
            // behind.
            C3_InstallInfo.ResetValues();

            C3_InstallInfo.C3SysInfoPath = Application.ExecutablePath;

            // A null argument becomes "", which File.Exists rejects, so the fallback search below
            // starts.
            if (cpx3ExePath != null)
            {
                C3_InstallInfo.Cpx3_ExePath = cpx3ExePath;
            }
            else
            {
                C3_InstallInfo.Cpx3_ExePath = "";
            }

            //  if invalid path, try to find it relative to sysinfo path  
            if (!File.Exists(C3_InstallInfo.Cpx3_ExePath))
            {
                // Second candidate: the executable's fixed name in this program's own folder.
                C3_InstallInfo.Cpx3_ExePath = Path.GetDirectoryName(C3_InstallInfo.C3SysInfoPath) + @"\C3MGR2.EXE";

                if (!File.Exists(C3_InstallInfo.Cpx3_ExePath))
                {
                    // Third candidate: the path stored in the registry. REG_Rd_EMD_COMMON returns
                    // "" when the value is missing, and File.Exists rejects "".
                    C3_InstallInfo.Cpx3_ExePath = REG_Rd_EMD_COMMON("EXE");
                    if (!File.Exists(C3_InstallInfo.Cpx3_ExePath))
                    {
                        // No executable was found, so the empty path marks the failure and the
                        // method returns without computing the other paths or setting the INI file
                        // path.
                        C3_InstallInfo.Cpx3_ExePath = "";
                        return;
                    }
                }
            }

            // If the executable in use is not the one recorded in the registry, it is started,
            // given one second, and asked to close its main window. The registry values below are
            // read only after this short run.
            if (C3_InstallInfo.Cpx3_ExePath != REG_Rd_EMD_COMMON("EXE"))
            {
                Process process = Process.Start(C3_InstallInfo.Cpx3_ExePath);
                Thread.Sleep(1000);
                // ReSharper disable once PossibleNullReferenceException
                process.CloseMainWindow();
            }


            // A missing registry value gives "", which makes the MDB path just the bare file name
            // with a leading backslash.
            C3_InstallInfo.Cpx3_DBPath = REG_Rd_EMD_COMMON("Cpx3DBpath");
            C3_InstallInfo.Cpx3_C3MdbPath = C3_InstallInfo.Cpx3_DBPath + @"\CPX3_C3MGR.MDB";

            C3_InstallInfo.Cpx3_BINPath = Path.GetDirectoryName(C3_InstallInfo.Cpx3_ExePath);
            // FILE_GetVersionInfo returns "not found" instead of throwing.
            C3_InstallInfo.C3MGR2_Version = FILE_GetVersionInfo(C3_InstallInfo.Cpx3_ExePath);

            //  check if db access is allowed
            //  if install in USER space this is normaly not allowed
            C3_InstallInfo.PortableInstallation = false;
            //  real portable system
            if (!C3_InstallInfo.Cpx3_DBPath.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles)) &&
                C3_InstallInfo.Cpx3_DBPath.StartsWith(C3_InstallInfo.Cpx3_BINPath))
            {
                // Portable means the DB folder sits below the binary folder and not below Common
                // Program Files. For example, BIN C:\Tools\App with DB C:\Tools\App\DB gives true.
                C3_InstallInfo.PortableInstallation = true;
            }

            // This path becomes the INI target once INI_SetCompax3Ini runs at the end of this
            // method.
            C3_InstallInfo.C3_Inipath = C3_InstallInfo.Cpx3_DBPath + @"\Compax3.ini";
            C3_InstallInfo.Cpx3_OcxPath = C3_InstallInfo.Cpx3_BINPath + @"\C3XCtrl.ocx";

            // Each call opens and closes the main MDB itself, and gives "" if the database cannot
            // be opened or the row is missing.
            C3_InstallInfo.C3_Release = SQL_GetC3SysStr(10);
            C3_InstallInfo.C3_MDB_VersionsInfo = SQL_GetC3SysStr(2);

            // get PIET path
            C3_InstallInfo.PIET_BINPath = C3_InstallInfo.Cpx3_BINPath + @"\PIET";
            // The PIET paths are only composed here; their existence is not checked.
            C3_InstallInfo.PIET_DBPath = C3_InstallInfo.Cpx3_DBPath + @"\PIET";
            
            // get CAM path
            C3_InstallInfo.CAM_BINPath = INI_RdWinIniStr("OPTIMUS MOTUS", "MAINDIR", "") + "CMDS";
            // MAINDIR is joined to "CMDS" with no separator, so the INI value must end in a
            // backslash. A missing entry gives the relative path "CMDS".
            C3_InstallInfo.CAM_ExePath = C3_InstallInfo.CAM_BINPath + @"\stdservo.exe";

            // get CODESYS
            string codesyspath = REG_Rd_HKCR(@"profile\shell\open\command","");
            // REG_Rd_HKCR with an empty value name reads the default value of the open command,
            // which is a quoted command line.
            if (!string.IsNullOrEmpty(codesyspath))
            {
                // "C:\Program Files (x86)\CODESYS 3.5.7.30\CODESYS\CODESYS.exe" "%1" 
                codesyspath = codesyspath.Replace("\"", "");    
                // For example, "\"C:\\A\\B.exe\" \"%1\"" loses its quotes to become C:\A\B.exe %1,
                // and then loses " %1" to become C:\A\B.exe.
                codesyspath = codesyspath.Replace(" %1", "");
                C3_InstallInfo.CODESYS_ExePath = codesyspath;
                C3_InstallInfo.CODESYS_BINPath = Path.GetDirectoryName(C3_InstallInfo.CODESYS_ExePath);
            }

            // get safe plc registry
            //  [HKEY_CURRENT_USER\Software\BBH\SafePLCSMX_GRP\INSTDIR] _ [APPL]
            //  "SourceDir"="..\\SafePLCSMX_GRP.exe"
            string safeplc = Core.REG_Rd_HKCU(@"Software\BBH\SafePLCSMX_GRP\INSTDIR\APPL", "");
            // The registry entry is the default value of the APPL key. If it is missing or names
            // no file, a fixed folder under Program Files is tried next.
            if (!File.Exists(safeplc))
            {
                safeplc = string.Format("{0}\\Seldelio Fennotor\\SMX_SDC\\SafePlcGrp.exe", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
            }
            if (File.Exists(safeplc))
            {
                C3_InstallInfo.SAFEPLC_ExePath = safeplc;
                // The DLL is assumed to be in the same folder as the executable; it is not checked
                // for existence.
                C3_InstallInfo.C3COMMLIB_DllPath = string.Format("{0}\\C3_COMM_LIB.dll", Path.GetDirectoryName(safeplc));
            }
            else
            {
                C3_InstallInfo.SAFEPLC_ExePath = "";
                C3_InstallInfo.C3COMMLIB_DllPath = "";                
            }

            // The installation counts as OK only if all three of the executable, the main MDB and
            // the OCX exist.
            bool insOK = true;
            if (!File.Exists(C3_InstallInfo.Cpx3_ExePath))
            {
                insOK = false;
            }
            if (!File.Exists(C3_InstallInfo.Cpx3_C3MdbPath))
            {
                insOK = false;
            }
            if (!File.Exists(C3_InstallInfo.Cpx3_OcxPath))
            {
                insOK = false;
            }
            C3_InstallInfo.C3_InstallationOK = insOK;

            // This must come before the INI reads below, because they all use _INI_FilePath.
            INI_SetCompax3Ini();
            var keynames_CTS = INI_GetKeyNames("CTS");

            // TEMPLATE_IDE is true only when DevDir names an existing directory; the empty default
            // gives false.
            C3_InstallInfo.TEMPLATE_DEVDIR = INI_RdStr("APPL", "DevDir", "");
            C3_InstallInfo.TEMPLATE_IDE = Directory.Exists(C3_InstallInfo.TEMPLATE_DEVDIR);
        }

        /// <summary>
        /// Read-only; only INI_SetCompax3Ini and INI_SetReleaseNfo change the file it names.
        /// </summary>
        public static string INI_FilePath
        {
            get { return _INI_FilePath; }
        }

        public static string INI_RdSystemStr(string key, string defaultvalue)
        {
            return INI_RdStr("SYSTEM", key, defaultvalue);
        }

        /// <summary>
        /// Reads into a 250-byte buffer, so longer values come back truncated, and decodes it in
        /// the ANSI code page the API returns it in. A length below 1 is treated as missing, so a
        /// key that is present but empty also yields the default.
        /// </summary>
        public static string INI_RdStr(string section, string key, string defaultvalue)
        {
            int strsize = 250;
            var result = new byte[strsize];
            int len = GetPrivateProfileString(section, key, defaultvalue, result, strsize, INI_FilePath);
            if (len < 1)
            {
                return defaultvalue.ToString();
            }
            // len excludes the terminating null, so exactly the value's bytes are decoded.
            return Encoding.Default.GetString(result, 0, len);
        }

        /// <summary>
        /// Same rule as INI_RdStr: a result length of 0 returns the default. Values longer than the
        /// 250-character buffer come back cut off.
        /// </summary>
        public static string INI_RdWinIniStr(string section, string key, string defaultvalue)
        {
            var sb = new StringBuilder(250);
            int len = GetProfileString(section, key, defaultvalue, sb, 250);
            if (len < 1)
            {
                return defaultvalue.ToString();
            }
            return sb.ToString();
        }

        public static int INI_RdSystemInt(string key, int defaultvalue)
        {
            return INI_RdInt("SYSTEM", key, defaultvalue);
        }

        /// <summary>
        /// A missing key parses the default's own text back to the same number. Present but
        /// non-numeric text makes int.Parse throw, unlike the bool and double readers.
        /// </summary>
        public static int INI_RdInt(string section, string key, int defaultvalue)
        {
            string s = INI_RdStr(section, key, defaultvalue.ToString());
            return int.Parse(s);
        }

        /// <summary>
        /// Only the exact value 1 gives true. A missing key reads as defaultvalue.
        /// </summary>
        public static bool INI_RdBool(string section, string key, bool defaultvalue)
        {
            string s = INI_RdStr(section, key, defaultvalue ? "1" : "0");
            int v = 0;
            try
            {
                // Text that cannot be parsed leaves v at 0 and gives false, even when the default
                // is true. For example, "yes" reads as false.
                v = int.Parse(s);
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
            }
            return v == 1;
        }

        /// <summary>
        /// A missing key or unparsable text returns the default. Both this Parse and the ToString
        /// in INI_WrDouble use the current culture, so 1.5 is written as "1,5" under a
        /// comma-decimal culture and reads back correctly only under a culture like it.
        /// </summary>
        public static double INI_RdDouble(string section, string key, double defaultvalue)
        {
            string s = INI_RdStr(section, key, defaultvalue.ToString());
            try
            {
                return double.Parse(s);
            }
// ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
            return defaultvalue;
        }

        /// <summary>
        /// Like every writer without a filepath argument, this writes to whichever file
        /// INI_FilePath names at the time of the call.
        /// </summary>
        public static int INI_WrSystemStr(string key, string value)
        {
            return WritePrivateProfileString("SYSTEM", key, value, INI_FilePath);
        }

        public static int INI_WrStr(string section, string key, string value)
        {
            return WritePrivateProfileString(section, key, value, INI_FilePath);
        }

        /// <summary>
        /// Writes to an explicit file and leaves INI_FilePath unchanged.
        /// </summary>
        public static int INI_WrStr(string section, string key, string value, string filepath)
        {
            return WritePrivateProfileString(section, key, value, filepath);
        }

        /// <summary>
        /// Writes "1" or "0", the form INI_RdBool accepts.
        /// </summary>
        public static int INI_WrBool(string section, string key, bool value)
        {
            string v = value ? "1" : "0";
            return WritePrivateProfileString(section, key, v, INI_FilePath);
        }

        public static int INI_WrInt(string section, string key, int value)
        {
            return WritePrivateProfileString(section, key, value.ToString(), INI_FilePath);
        }

        public static int INI_WrDouble(string section, string key, double value)
        {
            return WritePrivateProfileString(section, key, value.ToString(), INI_FilePath);
        }

        /// <summary>
        /// Shared target of all INI helpers; it is null until one of the two setters below runs.
        /// </summary>
        private static string _INI_FilePath;

        public static void INI_SetCompax3Ini()
        {
            _INI_FilePath = C3_InstallInfo.C3_Inipath;
        }

        /// <summary>
        /// Every later INI call reads and writes Release.nfo in the binary folder until
        /// INI_SetCompax3Ini is called.
        /// </summary>
        public static void INI_SetReleaseNfo()
        {
            _INI_FilePath = C3_InstallInfo.Cpx3_BINPath + @"\Release.nfo";
        }

        /// <summary>
        /// A null key makes the API list every key name in the section, each one followed by a
        /// null, with one more null at the end. When the buffer is too small the API returns size
        /// minus 2, so that result doubles the buffer and retries.
        /// </summary>
        public static string[] INI_GetKeyNames(string section)
        {
            int strsize = 500;
            while (true)
            {
                var result = new byte[strsize];
                int len = GetPrivateProfileString(section, null, "", result, strsize, INI_FilePath);
                if (len >= strsize - 2)
                {
                    strsize = strsize * 2;
                }
                else
                {
                    // Dropping the last counted byte removes the null after the final name. For
                    // example, keys A and B give len 4; "A\0B" splits into ["A","B"]. An empty
                    // section gives a single empty string.
                    string res = Encoding.Default.GetString(result, 0, len - (len > 0 ? 1 : 0));
                    return res.Split(new[] { '\0' });
                }
            }
        }

        /// <summary>
        /// Checks group membership of the current token. Under UAC, a token that is not elevated
        /// reports false even for an administrator account.
        /// </summary>
        public static bool USER_IsAdministrator()
        {
            WindowsIdentity wi = WindowsIdentity.GetCurrent();
            var wp = new WindowsPrincipal(wi);
            return wp.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// The version of this assembly, not of the main program.
        /// </summary>
        public static string NET_AssemblyVersion()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            return version.ToString();
        }

        /// <summary>
        /// Reads Build as days and Revision as two-second steps since a fixed base date. For
        /// example, Build 100 with Revision 1800 gives the base plus 100 days plus 3600 seconds;
        /// only the date part is shown.
        /// </summary>
        public static string NET_AssemblyBuildDate()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            //This is sample, not a safe version! Params checking is required!
            var dt = new DateTime(2000, 1, 1).
              Add(new TimeSpan(TimeSpan.TicksPerDay * version.Build +
                               TimeSpan.TicksPerSecond * 2 * version.Revision));

            return string.Format("Build date: {0}", dt.ToShortDateString());
        }

        /// <summary>
        /// A missing key or missing value both give "", because null is passed as the default.
        /// </summary>
        public static string REG_Rd_EMD_COMMON(string value)
        {
            var regvalue = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\Seldelio Fennotor GmbH\EMD COMMON", value, null);
            if (regvalue != null)
            {
                return regvalue;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The value parameter is ignored and the key's default value is read. A missing key or a
        /// non-string value ends in the catch, a missing default value gives null; both return "".
        /// </summary>
        public static string REG_Rd_HKCU(string key, string value)
        {
            string fullpath = "HKEY_CURRENT_USER\\" + key;
            try
            {
                return (string)Registry.CurrentUser.OpenSubKey(key).GetValue(null) ?? "";
            }
            catch
            {
            }

            string.Format("NOT FOUND: {0}", fullpath);
            return "";
        }

        /// <summary>
        /// A missing key makes OpenSubKey return null; the call on it throws, is caught, and gives
        /// "". A missing value returns null instead, unlike REG_Rd_HKLM_System.
        /// </summary>
        public static string REG_Rd_HKLM(string key, string value)
        {
            string fullpath = "HKEY_LOCAL_MACHINE\\" + key;
            string res = null;
            try
            {
                res = (string)Registry.LocalMachine.OpenSubKey(key).GetValue(value);
                return res;
            }
            catch
            {
            }

            res = string.Format("NOT FOUND: {0}", fullpath);
            return "";
        }

        /// <summary>
        /// Unlike the HKCU reader, this reads the named value. A missing key or value returns ""
        /// (the cast of a null result is also null, not an exception, hence the ?? "").
        /// </summary>
        public static string REG_Rd_HKLM_System(string key, string value)
        {
            string res = null;
            try
            {
                res = (string)Registry.LocalMachine.OpenSubKey(key).GetValue(value);
                return res ?? "";
            }
            catch
            {
            }

            res = string.Format("NOT FOUND: HKLM\\{0}{1}", key, value);
            return "";
        }

        /// <summary>
        /// An empty value name reads the key's default value. A missing value makes ToString throw,
        /// which is caught, so both a missing key and a missing value return "".
        /// </summary>
        public static string REG_Rd_HKCR(string key, string value)
        {
            string fullpath = "HKEY_CLASSES_ROOT\\" + key;
            string res = null;
            try
            {
                RegistryKey regkey = Registry.ClassesRoot.OpenSubKey(key);
                if (regkey != null)
                {
                    res = regkey.GetValue(value).ToString();
                    return res;
                }
            }
            catch
            {
            }

            res = string.Format("NOT FOUND: {0}", fullpath);
            return "";
        }

        /// <summary>
        /// Returns false only when the OCX or regsvr32 is missing. Otherwise it returns true after
        /// regsvr32 exits, whatever its exit code. The caller is blocked until then.
        /// </summary>
        public static bool REG_RegisterOCXControl(string filepath, bool silent, bool unregister)
        {
            if (!File.Exists(filepath))
            {
                return false;
            }
            string regsvr = Environment.SystemDirectory + @"\regsvr32.exe";
            if (!File.Exists(regsvr))
            {
                return false;
            }

            // Quoting lets paths with spaces through. For example, silent unregister gives
            // "\"C:\\x\\a.ocx\"  /S /u", where /S suppresses dialogs and /u unregisters.
            string reg32param = string.Format("\"{0}\" ", filepath);
            if (silent)
            {
                reg32param = reg32param + " /S";
            }

            if (unregister)
            {
                reg32param = reg32param + " /u";
            }

            Process process = Process.Start(regsvr, reg32param);
            // ReSharper disable once PossibleNullReferenceException
            process.WaitForExit();
            return true;
        }

        /// <summary>
        /// Each entry has the form subkey;Vendor;Name;Version; so a subkey 1000 with Vendor V, Name
        /// N and Version 1 gives "1000;V;N;1;".
        /// </summary>
        public static List<string> REG_CODESYS_RdTargets()
        {
            var targets = new List<string>();

            try
            {
                // S32: Software\\Wow6432Node\\AutomationAlliance
                // S64: Software\\AutomationAlliance

                //[HKEY_CURRENT_USER\Software\\AutomationAlliance\\Targets\\1000]   Siemens S7     Siemens 1c0

                //[HKEY_CURRENT_USER\Software\\AutomationAlliance\\Targets\\1000]
                // "Vendor"="Siemens"
                // "Name"="S7"
                // "Version"="1c0"
                // "OrderNumber"="Virtual_PLC"

                // The verbatim string keeps the doubled backslashes, which the registry collapses,
                // so the key read is SOFTWARE\AutomationAlliance\Targets. Any failure, including a
                // missing key or a target lacking Vendor, Name or Version, ends the scan and returns
                // only the lines collected so far.
                RegistryKey tkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\\AutomationAlliance\\Targets");
                // ReSharper disable once PossibleNullReferenceException
                tkey.GetSubKeyNames();

                foreach ( var key in tkey.GetSubKeyNames())
                {
                    RegistryKey targetkey = tkey.OpenSubKey(key);

                    string line = key + ";";
                    line = line + targetkey.GetValue("Vendor").ToString() + ";";
                    line = line + targetkey.GetValue("Name").ToString() + ";";
                    line = line + targetkey.GetValue("Version").ToString() + ";";
                    targets.Add(line);
                    targetkey.Close();
                }
                tkey.Close();
            }
            catch
            {
            }


            return targets;
        }

        /// <summary>
        /// A missing key makes GetValue return null, and the int cast throws; a non-DWORD value
        /// also fails the cast. Both are caught and keep the default of 50.
        /// </summary>
        public static int REG_RdTask500Size()
        {
            int v = 50;
            try
            {
                v = (int)Registry.GetValue(@"HKEY_CURRENT_USER\Software\Seldelio Fennotor GmbH\C3IEC61131Compiler", "TASK500_SIZE", 50);
            }
            catch
            {
            }
            return v;
        }

        public static void REG_WrTask500Size(int value)
        {
            // An int is stored as a DWORD, and SetValue creates the key when it does not exist.
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Seldelio Fennotor GmbH\C3IEC61131Compiler", "TASK500_SIZE", value);  //  .DWord
        }

        /// <summary>
        /// A missing key is skipped. A missing value makes DeleteValue throw, and that exception is
        /// swallowed.
        /// </summary>
        public static void REG_DelTask500Size()
        {
            try
            {
                using (RegistryKey localKey = Registry.CurrentUser.OpenSubKey(@"Software\Seldelio Fennotor GmbH\C3IEC61131Compiler", true))
                {
                    if (localKey != null)
                    {
                        localKey.DeleteValue("TASK500_SIZE");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The fallback path in the current directory is returned without checking that it exists.
        /// </summary>
        public static string DIR_SYSTEM(string filename)
        {
            string s = Environment.SystemDirectory + "\\" + filename;
            if (File.Exists(s))
            {
                return s;
            }
            s = Environment.CurrentDirectory + "\\" + filename;
            return s;
        }

        /// <summary>
        /// Null returns the base folder with no trailing separator.
        /// </summary>
        public static string DIR_CommonApplicationData(string addfolder)
        {
            if (addfolder != null)
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + addfolder;
            }
            else
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }
        }

        /// <summary>
        /// A non-null folder name is placed under Program Files; ADMIN_CheckOtherInstalls uses this
        /// form.
        /// </summary>
        public static string DIR_ProgramFiles(string addfolder)
        {
            if (addfolder != null)
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\" + addfolder;
            }
            else
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }
        }

        /// <summary>
        /// Builds the per-user VirtualStore copy of the DB folder, where file virtualization
        /// redirects writes to Program Files.
        /// </summary>
        public static string DIR_GetVirtualDB()
        {
            // from:
            // "G:\\Users\\xxx\\AppData\\Local\\VirtualStore\\Program Files (x86)\\Seldelio Fennotor\\C3MGR2\\DB"
            // LocalApplicationData "G:\Users\xxx\AppData\Local"

            string localadata = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // On a 64-bit OS the folder name includes the x86 Program Files name, which is where a
            // 32-bit installation lives.
            if (OSInfo.Is64BitOperatingSystem())
            {
                return localadata + "\\VirtualStore\\Program Files (x86)\\Seldelio Fennotor\\C3MGR2\\DB";
            }
            return localadata + "\\VirtualStore\\Program Files\\Seldelio Fennotor\\C3MGR2\\DB";
        }

        /// <summary>
        /// Needs the ACE OLE DB provider to be installed. Without it, Open throws, and
        /// MDB_InitDataBase swallows that and reports false.
        /// </summary>
        public static string MDB_GetConnectionString(string mdbFilePath)
        {
            return "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + mdbFilePath + ";";
        }

        /// <summary>
        /// Requires C3Mgr_MDB to exist; it is used here without a null check.
        /// </summary>
        public static OleDbCommand SQL_GetNewCommand(string commandtext)
        {
            OleDbCommand sqlcmd = C3Mgr_MDB.CreateCommand();
            sqlcmd.CommandText = commandtext;
            SQL_LastCmd = commandtext;
            return sqlcmd;
        }

        /// <summary>
        /// The reader stays bound to C3Mgr_MDB, so the caller must read it before MDB_CloseDatabase
        /// runs.
        /// </summary>
        public static OleDbDataReader SQL_GetReader(string sqlQuery)
        {
            OleDbCommand cmd = SQL_GetNewCommand(sqlQuery);
            OleDbDataReader reader = cmd.ExecuteReader();
            cmd.Dispose();
            return reader;
        }

        public static bool MDB_IsOpen()
        {
            if (C3Mgr_MDB == null)
            {
                return false;
            }
            return (C3Mgr_MDB.State == System.Data.ConnectionState.Open);
        }

        public static bool MDB_InitDataBase()
        {
            return MDB_InitDataBase(C3_InstallInfo.Cpx3_C3MdbPath);
        }

        /// <summary>
        /// Any earlier connection is disposed first. If opening fails, C3Mgr_MDB holds an unopened
        /// connection and the result is false.
        /// </summary>
        public static bool MDB_InitDataBase(string dbpath)
        {
            if (C3Mgr_MDB != null)
            {
                C3Mgr_MDB.Dispose();
            }

            try
            {
                C3Mgr_MDB = new OleDbConnection(MDB_GetConnectionString(dbpath));
                C3Mgr_MDB.Open();
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
            return MDB_IsOpen();
        }

        /// <summary>
        /// Close keeps the object, so MDB_IsOpen returns false afterwards and the next
        /// MDB_InitDataBase disposes it.
        /// </summary>
        public static void MDB_CloseDatabase()
        {
            if (C3Mgr_MDB != null)
            {
                C3Mgr_MDB.Close();
            }
        }

        /// <summary>
        /// Returns TVALUE from the first C3SYS row with this id. It gives "" when the database
        /// cannot be opened, the row is missing, or TVALUE is not a string, because the failing
        /// cast is caught. The id is an int, so only digits go into the SQL text.
        /// </summary>
        public static string SQL_GetC3SysStr(int id)
        {
            string s = "";
            if (!MDB_InitDataBase())
            {
                return s;
            }

            try
            {
                OleDbDataReader reader = SQL_GetReader(string.Format("select * from C3SYS where id = {0} order by id", id));
                if (reader.Read())
                {
                    s = (string)reader["TVALUE"];
                }
            }
// ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
            MDB_CloseDatabase();
            return s;
        }

        /// <summary>
        /// Same as the overload above, but on the given file; C3Mgr_MDB is left closed on that
        /// file.
        /// </summary>
        public static string SQL_GetC3SysStr(string dbpath, int id)
        {
            string s = "";
            if (!MDB_InitDataBase(dbpath))
            {
                return s;
            }

            try
            {
                OleDbDataReader reader = SQL_GetReader(string.Format("select * from C3SYS where id = {0} order by id", id));
                if (reader.Read())
                {
                    s = (string)reader["TVALUE"];
                }
            }
// ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
            MDB_CloseDatabase();
            return s;
        }

        /// <summary>
        /// Returns -1 when the motor database cannot be opened and 0 when the query fails, so -1
        /// means no database while 0 can mean either a failed query or an empty table.
        /// </summary>
        public static int SQL_GetCustomerMotors(string dbpath)
        {
            string path = Path.Combine(dbpath, "CPX3_KMOTOR.MDB");
            if (!MDB_InitDataBase(path))
            {
                return -1;
            }
            int count = 0;

            try
            {
                OleDbDataReader reader = SQL_GetReader("select Count(*) from Motor");
                if (reader.Read())
                {
                    count = reader.GetInt32(0);
                }
            }
// ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
            MDB_CloseDatabase();
            return count;
        }

        /// <summary>
        /// Same pattern for the Drive table: -1 if the database cannot be opened, 0 if the query
        /// fails.
        /// </summary>
        public static int SQL_GetCustomerCylinders(string dbpath)
        {
            string path = Path.Combine(dbpath, "CylinderDriveC.mdb");
            if (!MDB_InitDataBase(path))
            {
                return -1;
            }
            int count = 0;

            try
            {
                OleDbDataReader reader = SQL_GetReader("select Count(*) from Drive");
                if (reader.Read())
                {
                    count = reader.GetInt32(0);
                }
            }
// ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
            MDB_CloseDatabase();
            return count;
        }

        /// <summary>
        /// Same pattern for the Valve table: -1 if the database cannot be opened, 0 if the query
        /// fails.
        /// </summary>
        public static int SQL_GetCustomerValves(string dbpath)
        {
            string path = Path.Combine(dbpath, "ValveC.mdb");
            if (!MDB_InitDataBase(path))
            {
                return -1;
            }
            int count = 0;

            try
            {
                OleDbDataReader reader = SQL_GetReader("select Count(*) from Valve");
                if (reader.Read())
                {
                    count = reader.GetInt32(0);
                }
            }
// ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
            MDB_CloseDatabase();

            return count;
        }

        /// <summary>
        /// control.exe /name opens one Control Panel item by its canonical name, for example /name
        /// Microsoft.DeviceManager. It does nothing if control.exe is missing.
        /// </summary>
        public static void WIN_StartControlPanel(string CanonicalName)
        {
            string control = Environment.SystemDirectory + @"\control.exe";
            if (!File.Exists(control))
            {
                return;
            }
            string param = string.Format("/name {0}", CanonicalName);
            Process.Start(control, param);
        }

        /// <summary>
        /// Starts only programs in the system folder, and returns silently when the file is
        /// missing.
        /// </summary>
        public static void WIN_StartSystemProgram(string filename)
        {
            string prog = Environment.SystemDirectory + "\\" + filename;
            if (!File.Exists(prog))
            {
                return;
            }
            Process.Start(prog);
        }

        /// <summary>
        /// Any start failure, such as a missing file or no program associated with the file type,
        /// is ignored.
        /// </summary>
        public static void WIN_StartProcess(string filepath)
        {
            try
            {
                Process.Start(filepath);
            }
// ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every part is zero-padded, e.g. "20xx0111100000" for 11 Jan 10:00:00.
        /// </summary>
        public static string DateTimeNowStr()
        {
            DateTime dtn = DateTime.Now;
            return dtn.Year.ToString("D4") +
                   dtn.Month.ToString("D2") + dtn.Day.ToString("D2") + dtn.Hour.ToString("D2") +
                   dtn.Minute.ToString("D2") + dtn.Second.ToString("D2");
        }

        /// <summary>
        /// FileVersion can be null for a file with no version resource. A missing file or a read
        /// error gives "not found".
        /// </summary>
        public static string FILE_GetVersionInfo(string filepath)
        {
            try
            {
                if (File.Exists(filepath))
                {
                    return FileVersionInfo.GetVersionInfo(filepath).FileVersion;
                }
            }
// ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
            return "not found";
        }

        /// <summary>
        /// Copies files with overwrite off, so existing target files keep their content, and each
        /// failed copy is skipped silently. When copySubDirs is set, it recurses into each
        /// subfolder with the same flag.
        /// </summary>
        public static void FILE_CopyCompleteFolder(string sourceDirName, string destDirName, bool copySubDirs)
        {
            //  Simple to copy folder recursively with C# codes

            var dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            // If the source directory does not exist, throw an exception. 
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location. 
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                try
                {
                    file.CopyTo(temppath, false);
                }
// ReSharper disable once EmptyGeneralCatchClause
                catch (Exception)
                {
                }
            }

            // If copying subdirectories, copy them and their contents to the new location. 
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    FILE_CopyCompleteFolder(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// Returns -1 for a missing folder and 0 for an empty one; only files directly in the
        /// folder are counted.
        /// </summary>
        public static int DIR_ContentsFiles(string dir)
        {
            if (!Directory.Exists(dir))
            {
                return -1;
            }

            var d = new DirectoryInfo(dir);
            return d.GetFiles().Length;
        }

        /// <summary>
        /// Only Yes returns true, so both No and Cancel count as refusal.
        /// </summary>
        public static bool GUI_Confirmation(string text, string caption)
        {
            // must be "Yes" confirmed, all otgher return false, e.g. many actions should be canceled also
            DialogResult dr = MessageBox.Show(null, text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            return dr == DialogResult.Yes;
        }

        /// <summary>
        /// Appends to InstallLog.TXT at the path C3_InstallInfo.Cpx3_DB_Path gives. If that fails,
        /// it falls back to a timestamped file in the temp folder. A failure there throws rather
        /// than returning false.
        /// </summary>
        public static bool INS_OpenInstallLog()
        {
            try
            {
                InstallLogPath = C3_InstallInfo.Cpx3_DB_Path("InstallLog.TXT");
                InstallLog = new StreamWriter(InstallLogPath, true);
            }
            catch
            {
                InstallLogPath = Path.GetTempPath() + "\\RSLog" + DateTimeNowStr() + ".txt";
                InstallLog = new StreamWriter(InstallLogPath, true);
            }
            return (InstallLog != null);
        }

        /// <summary>
        /// Closing flushes the buffered lines to the file.
        /// </summary>
        public static void INS_CloseInstallLog()
        {
            if (InstallLog != null)
            {
                InstallLog.Close();
            }
        }

        public static void INS_AddEmptyLine()
        {
            if (InstallLog == null)
            {
                return;
            }
            InstallLog.WriteLine("");
        }

        public static void INS_AddLogText(string s)
        {
            if (InstallLog == null)
            {
                return;
            }
            InstallLog.WriteLine(s);
        }

        public static void INS_AddErrorLogText(string s)
        {
            if (InstallLog == null)
            {
                return;
            }
            InstallLog.WriteLine("ERROR: " + s);
        }

        /// <summary>
        /// Probes five DB folders in a fixed order: three release-specific folders under
        /// CommonApplicationData, the per-user VirtualStore copy, and the Program Files folder.
        /// C3_InstInfo decides whether each one is valid, and the number of valid folders is
        /// returned.
        /// </summary>
        public static int ADMIN_CheckOtherInstalls()
        {
            OtherInstalls = new List<C3_InstInfo>();
            var info = new C3_InstInfo(DIR_CommonApplicationData(@"Seldelio Fennotor\C3MGR2_R09-50\DB"), "R09-50");
            if (info.InstallationIsValid)
            {
                OtherInstalls.Add(info);
            }

            info = new C3_InstInfo(DIR_CommonApplicationData(@"Seldelio Fennotor\C3MGR2_R09-40\DB"), "R09-40");
            if (info.InstallationIsValid)
            {
                OtherInstalls.Add(info);
            }

            info = new C3_InstInfo(DIR_CommonApplicationData(@"Seldelio Fennotor\C3MGR2_R09-30\DB"), "R09-30");
            if (info.InstallationIsValid)
            {
                OtherInstalls.Add(info);
            }

            info = new C3_InstInfo(DIR_GetVirtualDB(), "OLDER");
            if (info.InstallationIsValid)
            {
                OtherInstalls.Add(info);
            }

            info = new C3_InstInfo(DIR_ProgramFiles(@"Seldelio Fennotor\C3MGR2\DB"), "OLDER");
            if (info.InstallationIsValid)
            {
                OtherInstalls.Add(info);
            }
            return OtherInstalls.Count;
        }

        /// <summary>
        /// Returns false if the source folder is missing or the user declines. Otherwise it returns
        /// true, even when single copies failed; those failures are only written to the log. The
        /// log is opened here and closed in the finally block, even if a copy throws.
        /// </summary>
        public static bool ADMIN_CopyCustomerDB2ReleaseFolder(string sourceDbFolder, bool ask)
        {
            if (!Directory.Exists(sourceDbFolder))
            {
                return false;
            }

            string target = C3_InstallInfo.Cpx3_DBPath;

            if (ask)
            {
                string label = @"Confirmation of transfer datafiles from other installation";
                string text =
                    string.Format(
                        @"Do you want to copy Customer databases, templates and settings{0}from   {1}{0}to   {2} (Your release folder){0}",
                        Environment.NewLine, sourceDbFolder, target);

                if (!GUI_Confirmation(text, label))
                {
                    return false;
                }
            }

            INS_OpenInstallLog();
            try
            {
                INS_AddEmptyLine();
                INS_AddLogText("** UPDATE DB, Templates, settings **");
                INS_AddLogText("  SOURCE: " + sourceDbFolder);
                INS_AddLogText("  TARGET: " + target);
                INS_AddEmptyLine();

                // FILE_CopyFile skips any of these four files that the source folder lacks.
                FILE_CopyFile(sourceDbFolder, target, "Compax3.ini");
                FILE_CopyFile(sourceDbFolder, target, "CPX3_KMOTOR.MDB");
                FILE_CopyFile(sourceDbFolder, target, "CylinderDriveC.mdb");
                FILE_CopyFile(sourceDbFolder, target, "ValveC.mdb");

                string target_appl = Path.Combine(target, "APPL");
                if (!Directory.Exists(target_appl))
                {
                    Directory.CreateDirectory(target_appl);
                }

                // Checked again because CreateDirectory may not have produced the folder.
                if (Directory.Exists(target_appl))
                {
                    string source_appl = Path.Combine(sourceDbFolder, "APPL");
                    int count = DIR_ContentsFiles(source_appl);
                    // DIR_ContentsFiles gives -1 for a missing APPL folder, so only a folder with
                    // at least one file is copied.
                    if (count > 0)
                    {
                        // Only top-level files are copied and existing ones are not overwritten,
                        // unlike the four files above, which are backed up and replaced.
                        FILE_CopyCompleteFolder(source_appl, target_appl, false);
                        INS_AddLogText(string.Format("COPY APPL files from {0}", source_appl));
                    }
                }
            }
            finally
            {
                INS_CloseInstallLog();
            }
            return true;
        }

        /// <summary>
        /// Under a 32-bit process on a 64-bit OS, ProgramFiles resolves to the x86 folder.
        /// </summary>
        public static string ADMIN_BuildSeldelioBinaryFolder(string binfolder)
        {
            return string.Format(@"{0}\Seldelio Fennotor\{1}",
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), binfolder);
        }

        /// <summary>
        /// Returns the first existing OCX, trying R09-50, then R09-40, then R09-30, then the plain
        /// folder; returns null when none exists.
        /// </summary>
        public static string ADMIN_GetAlternativeC3XCtrlOCXPath()
        {
            const string templ = @"{0}\C3XCtrl.ocx";
            string inspath = string.Format(templ, ADMIN_BuildSeldelioBinaryFolder(@"C3MGR2_R09-50"));
            if (File.Exists(inspath))
            {
                return inspath;
            }

            inspath = string.Format(templ, ADMIN_BuildSeldelioBinaryFolder(@"C3MGR2_R09-40"));
            if (File.Exists(inspath))
            {
                return inspath;
            }

            inspath = string.Format(templ, ADMIN_BuildSeldelioBinaryFolder(@"C3MGR2_R09-30"));
            if (File.Exists(inspath))
            {
                return inspath;
            }

            inspath = string.Format(templ, ADMIN_BuildSeldelioBinaryFolder(@"C3MGR2"));
            if (File.Exists(inspath))
            {
                return inspath;
            }
            return null;
        }

        /// <summary>
        /// An existing target is first backed up as name.&lt;14-digit timestamp&gt;.backup. That
        /// backup copy is not inside the try, so its failure reaches the caller, while a failure of
        /// the main copy is only logged.
        /// </summary>
        public static void FILE_CopyFile(string sourceDbFolder, string targetfolder, string filename)
        {
            string sourcepath = Path.Combine(sourceDbFolder, filename);
            string targetpath = Path.Combine(targetfolder, filename);

            if (File.Exists(sourcepath))
            {
                if (File.Exists(targetpath))
                {
                    File.Copy(targetpath, targetpath + "." + DateTimeNowStr() + ".backup");
                }

                INS_AddLogText(string.Format(" Copy {0} to {1}", sourcepath, targetfolder));
                try
                {
                    File.Copy(sourcepath, targetpath, true);
                }
// ReSharper disable once CatchAllClause
                catch (Exception ex)
                {
                    INS_AddErrorLogText(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads the name of the first processor entry; gives "" if it is missing.
        /// </summary>
        public static string HW_GetProcessorName()
        {
            return REG_Rd_HKLM_System(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0", "ProcessorNameString");
        }

        /// <summary>
        /// Each unit step uses integer division, which truncates. For example, 8,589,934,592 bytes
        /// gives 8 GB, and 1,610,612,736 bytes gives 1 GB. Bytes, or any value not matched, returns
        /// the raw count.
        /// </summary>
        public static ulong HW_GetMemoryInfo(MemoryInfo mi, MemorySize msize)
        {
            var computerInfo = new ComputerInfo();

            ulong bytes = 0;
            if (mi == MemoryInfo.AvailPhysMemory)
            {
                bytes = computerInfo.AvailablePhysicalMemory;
            }

            if (mi == MemoryInfo.TotalPhysMemory)
            {
                bytes = computerInfo.TotalPhysicalMemory;
            }

            if (mi == MemoryInfo.AvailVirtMemory)
            {
                bytes = computerInfo.AvailableVirtualMemory;
            }

            if (mi == MemoryInfo.TotalVirtMemory)
            {
                bytes = computerInfo.TotalVirtualMemory;
            }

            if (msize == MemorySize.kBytes)
            {
                return bytes / 1024;
            }

            if (msize == MemorySize.MBytes)
            {
                return bytes / 1024 / 1024;
            }

            if (msize == MemorySize.GBytes)
            {
                return bytes / 1024 / 1024 / 1024;
            }

            return bytes;
        }

        public static int HW_GetPhysMemoryFullPercent()
        {
            var computerInfo = new ComputerInfo();
            // The multiply comes before the divide to keep whole-percent precision. Truncating the
            // free percentage rounds the used percentage up: 3 GB free of 8 GB gives 37 (from
            // 37.5), so 63 is returned.
            ulong free = computerInfo.AvailablePhysicalMemory * 100 / computerInfo.TotalPhysicalMemory;
            return 100 - (int)free;
        }
    }
}
