using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using C3_Communication;

namespace RalmeTec
{
    public static class Core
    {
        #region static things

        public static C3ipc c3;
        public static frmMain fmain;
        public static DCPconfig dcpConfig;

        #endregion

        #region .ini functions

        [DllImport("kernel32", SetLastError=true)]
        static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder result, int size, string fileName);
        /// <summary>
        /// Compax3.ini lies in the drive manager's database folder (system info item 11).
        /// </summary>
        public static string INI_FilePath
        {
            get { return string.Format("{0}\\Compax3.ini", c3.IPC_GetSystemInfoStr(11)); }
        }
        public static string INI_RdStr(string section, string key, string defaultvalue)
        {
            var result = new StringBuilder(250);
            int ret = GetPrivateProfileString(section, key, defaultvalue, result, 250, INI_FilePath);
            if(ret < 1)
            {
                return defaultvalue;
            }
            return result.ToString();
        }
        public static int INI_RdInt(string section, string key, int defaultvalue)
        {
            var result = new StringBuilder(250);
            int ret = GetPrivateProfileString(section, key, defaultvalue.ToString(), result, 250, INI_FilePath);
            if(ret < 1)
            {
                return defaultvalue;
            }
            return int.Parse(result.ToString());
        }
        public static bool INI_RdBool(string section, string key, bool defaultvalue)
        {
            var result = new StringBuilder(250);
            // "??" marks a missing key; only the value 1 reads as true.
            GetPrivateProfileString(section, key, "??", result, 250, INI_FilePath);
            if(result.ToString() == "??") return defaultvalue;
            return int.Parse(result.ToString()) == 1;
        }

        #endregion

        #region Colors

        public static Color colSeldelioGold
        {
            get { return Color.FromArgb(255, 185, 29); }
        }

        #endregion

        #region Database stuff

        // CPX3_DCP.MDB in the folder of system info item 11 holds the texts, brake resistors,
        // pumps, motors, DCP types and register limits of this wizard.
        public static string DB_GetLanguageIdStr
        {
            get
            {
                int id = 0;
                if(c3 != null)
                {
                    id = c3.C3MGR_LanguageID;
                }
                // 0 and unknown ids give the German column, 1 to 3 the English one.
                if(id >= 1 && id <= 3)
                {
                    return "ENG";
                }
                return "GER";
            }
        }
        public static string DB_GetDCPpath()
        {
            return string.Format("{0}\\CPX3_DCP.MDB", c3.IPC_GetSystemInfoStr(11));
        }
        /// <summary>
        /// Runs a query on the DCP database and hands each row to the callback; false when the
        /// database or the query fails.
        /// </summary>
        public static bool DB_DCP_Select(string sql, Action<OleDbDataReader> row, params object[] values)
        {
            try
            {
                using(OleDbConnection dbdcp = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + DB_GetDCPpath() + ";"))
                {
                    dbdcp.Open();
                    OleDbCommand cmd = dbdcp.CreateCommand();
                    cmd.CommandText = sql;
                    foreach(object v in values)
                    {
                        cmd.Parameters.AddWithValue("?", v);
                    }
                    OleDbDataReader reader = cmd.ExecuteReader();
                    while(reader.Read())
                    {
                        row(reader);
                    }
                    reader.Close();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        private static string DB_DCP_GetStr(string table, int id)
        {
            string s = null;
            DB_DCP_Select("SELECT * FROM " + table + " WHERE ID = ?", r => s = r[DB_GetLanguageIdStr].ToString(), id);
            return s ?? string.Format("ERROR: {0} id == {1} {2} not found !", table, id, DB_GetLanguageIdStr);
        }
        public static string DB_GetGuiStr(int id)
        {
            return DB_DCP_GetStr("DCPGUISTR", id);
        }
        public static string DB_GetErrorStr(int id)
        {
            return DB_DCP_GetStr("DCPERRORSTR", id);
        }
        /// <summary>
        /// Never null: an id missing in the table gives an entry with only its id and an error text.
        /// </summary>
        public static BrakeResistor DB_GetBrakeResistor(int id)
        {
            BrakeResistor br = new BrakeResistor(id, string.Format("ERROR: DCPBRAKERESISTOR id == {0} not found !", id), 0, 0);
            DB_DCP_Select("SELECT * FROM DCPBRAKERESISTOR WHERE ID = ?",
                r => br = new BrakeResistor(id, r[DB_GetLanguageIdStr].ToString(), Convert.ToInt32(r["RESISTOR"]), Convert.ToInt32(r["POWER"])), id);
            return br;
        }
        /// <summary>
        /// The pump of a pump code, each cPump field from the DCPPUMP column of its name; null when absent.
        /// </summary>
        public static cPump DB_GetPump(string code)
        {
            cPump pump = null;
            DB_DCP_Select("SELECT * FROM DCPPUMP WHERE DCPCODE = ?", r =>
            {
                pump = new cPump();
                foreach(FieldInfo f in typeof(cPump).GetFields())
                {
                    f.SetValue(pump, Convert.ChangeType(r[f.Name], f.FieldType, CultureInfo.InvariantCulture));
                }
            }, code ?? "");
            return pump;
        }
        public static int DB_GetDCP_MotorId(string code)
        {
            int id = 0;
            DB_DCP_Select("SELECT MOTORID FROM DCPMOTOR WHERE MOTORCODE = ?", r => id = Convert.ToInt32(r[0]), code ?? "");
            return id;
        }
        /// <summary>
        /// All DCP types: DCPCODE, PUMPCODE, MOTORCODE, C3TYPE, VOLTAGEMODE as text.
        /// </summary>
        public static List<string[]> DB_GetDCPTypes()
        {
            var list = new List<string[]>();
            DB_DCP_Select("SELECT DCPCODE, PUMPCODE, MOTORCODE, C3TYPE, VOLTAGEMODE FROM DCPTYPE ORDER BY DCPCODE",
                r => list.Add(new string[] { r[0].ToString(), r[1].ToString(), r[2].ToString(), r[3].ToString(), r[4].ToString() }));
            return list;
        }

        #endregion
    }
}
