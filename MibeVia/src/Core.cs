/*
 * Static helpers that the WinForms program uses for settings, database access and message boxes.
 * InitializeCore stores the main form, builds c3 from its handle and, when c3.pC3Mgr2 is set,
 * opens the FBWIZ and C3MGR Access databases whose folder comes from c3; ShutdownCore closes them
 * again. Readers over the FBWIZ connection feed the localized string lookups and the
 * mapping-object listings, with the language column chosen from c3's language id. The import
 * routine reads object rows from a separate description database, builds PDobjInterface records
 * through the MOBJ_ helpers, rewrites MAPPINGOBJS and writes a CHANGELOG entry. The INI helpers
 * wrap the kernel32 profile-string calls against INI_FilePath.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C3_Communication;

namespace MibeVia
{
    public static class Core
    {
        #region static things

        /// <summary>
        /// Created in InitializeCore from the main form's handle; the path getters,
        /// DB_DCP_GetRunModeStr and ShutdownCore use it without a null check, so InitializeCore has
        /// to run first.
        /// </summary>
        public static C3ipc c3;
        /// <summary>
        /// Connection to the FBWIZ database, held open from InitializeCore until ShutdownCore;
        /// DB_GetReader, DB_FBWIZ_DoSQLCommand, DB_InsertChangeLog and DB_DeleteTable all run their
        /// commands on it.
        /// </summary>
        private static OleDbConnection mdbFBWIZ;
        private static OleDbConnection mdbC3MGR;
        /// <summary>
        /// Connection to the object description database, opened by DB_OpenDokudb for an import and
        /// closed again at the end of DB_Do_ImportPDOBJfromDKFolder.
        /// </summary>
        private static OleDbConnection mdbDokuSource;
        public static frmMain fmain;

        private static string _INI_FilePath;

        #endregion

        #region .ini functions

        /// <summary>
        /// WritePrivateProfileString returns nonzero on success and zero on failure; the INI_Wr
        /// methods hand that value straight back to their callers.
        /// </summary>
        [DllImport("kernel32", SetLastError=true)]
        static extern int WritePrivateProfileString(string section, string key, string value, string fileName);
        /// <summary>
        /// GetPrivateProfileString copies at most size minus one characters and returns the count
        /// copied; for a missing key it copies defaultValue instead, which the readers below rely
        /// on.
        /// </summary>
        [DllImport("kernel32", SetLastError=true)]
        static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder result, int size, string fileName);
        public static string INI_FilePath
        {
            get { return _INI_FilePath; }
        }
        public static string INI_RdSystemStr(string key, string defaultvalue)
        {
            return INI_RdStr("SYSTEM", key, defaultvalue);
        }
        public static string INI_RdStr(string section, string key, string defaultvalue)
        {
            // An absent key still gives a nonzero count because the default text is copied, so the
            // ret < 1 branch is taken only when the copied text is empty, such as a key present
            // with no value; values over 249 characters come back cut short.
            var result = new StringBuilder(250);
            int ret = GetPrivateProfileString(section, key, defaultvalue, result, 250, INI_FilePath);
            if(ret < 1)
            {
                return defaultvalue.ToString();
            }
            return result.ToString();
        }
        public static int INI_RdSystemInt(string key, int defaultvalue)
        {
            return INI_RdInt("SYSTEM", key, defaultvalue);
        }
        public static int INI_RdInt(string section, string key, int defaultvalue)
        {
            // The default is passed as text, so a missing key returns, for example, "5" and parses
            // back to 5; an empty value gives ret 0 and the default directly, while non-numeric
            // text makes int.Parse throw FormatException.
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
            // "??" marks a missing key because the return count is ignored here; a stored "1"
            // gives true, any other integer such as "0" or "2" gives false, and non-numeric text
            // throws in int.Parse.
            var result = new StringBuilder(250);
            GetPrivateProfileString(section, key, "??", result, 250, INI_FilePath);
            if(result.ToString() == "??") return defaultvalue;
            return int.Parse(result.ToString()) == 1;
        }
        public static int INI_WrSystemStr(string key, string value)
        {
            return WritePrivateProfileString("SYSTEM", key, value, INI_FilePath);
        }
        public static int INI_WrStr(string section, string key, string value)
        {
            return WritePrivateProfileString(section, key, value, INI_FilePath);
        }
        public static int INI_WrBool(string section, string key, bool value)
        {
            // Booleans are stored as "0" or "1", the same form INI_RdBool reads back.
            string wr = "0";
            if(value)wr = "1";
            return WritePrivateProfileString(section, key, wr, INI_FilePath);
        }
        public static int INI_WrInt(string section, string key, int value)
        {
            return WritePrivateProfileString(section, key, value.ToString(), INI_FilePath);
        }

        #endregion

        #region Colors

        public static Color colSeldelioGold
        {
            // Builds a new opaque Color on each read from red 255, green 185, blue 29.
            get { return Color.FromArgb(255, 185, 29); }
        }

        #endregion

        #region Core Initialization

        public static void InitializeCore(frmMain frm)
        {
            // fmain is set before c3 is built from the form's handle; when c3.pC3Mgr2 is null no
            // database is opened, the connection fields stay unopened, and the DB_*_IsOpen checks
            // make the readers return null.
            fmain = frm;
            c3 = new C3ipc(frm.Handle);
            if(c3.pC3Mgr2 != null)
            {
                // To not mess with two applications 
                c3.C3MGR_DisableMainWindow();   // Disable C3 Manager

                // Both bool results are ignored; a missing database file simply leaves that
                // connection unopened.
                DB_OpenFBWIZdb();
                DB_OpenC3db();
            }
        }


        public static void ShutdownCore()
        {
            // Only the FBWIZ and C3MGR connections are closed here, each only when it reports
            // Open; c3 must already exist because it is used without a null check.
            if(c3.C3Mgr_ConnectionOK())
            {   // Important: Unlock C3 Manager table !
                c3.IPC_GUI_RefreshOverviewGrid();   
                c3.C3MGR_EnableMainWindow();   // Enable C3 Manager
            }
            if(DB_FBWIZ_IsOpen)
            {
                mdbFBWIZ.Close();
                mdbFBWIZ.Dispose();
            }
            if(DB_C3_IsOpen)
            {
                mdbC3MGR.Close();
                mdbC3MGR.Dispose();
            }
        }

        #endregion

        #region Database stuff

        // THE DATABASES
        // 1. FBWIZ database with all objects, lists etc for this app
        // 2. C3-MGR database which contains the applications and axis and parking positions
        // 3. DCP-SERVER which is more a backup for repairing C3 in emergency
        // After finishing the configration the C3 database is updated by importing the FBWIZ into the
        // the C3MGR database. The DCP-SERVER must also be updated!

        // DB Operations
        public static string DB_GetLanguageIdStr
        {
            get
            {
                // The returned text becomes a column name in the string tables: id 0 gives "GER",
                // ids 1, 2 and 3 give "ENG", and any other id, or a null c3, falls back to "GER".
                int id = 0;
                if(c3 != null)
                {
                    id = c3.C3MGR_LanguageID;
                }
                if(id == 0)
                {
                    return "GER";
                }
                if(id == 1)
                {
                    return "ENG";
                }
                if(id == 2)
                {
                    return "ENG";
                }
                if(id == 3)
                {
                    return "ENG";
                }
                return "GER";
            }
        }
        /// <summary>
        /// All three database files sit in the folder returned by the same c3 system-info call, so
        /// they always move together.
        /// </summary>
        public static string DB_GetFBWIZpath()
        {
            return string.Format("{0}\\CPX3_FBWIZ.MDB", c3.IPC_GetSystemInfoStr(11));
        }
        public static string DB_GetC3path()
        {
            return string.Format("{0}\\CPX3_C3MGR.MDB", c3.IPC_GetSystemInfoStr(11));
        }
        public static string DB_GetDCPpath()
        {
            return string.Format("{0}\\CPX3_DCP.MDB", c3.IPC_GetSystemInfoStr(11));
        }
        public static bool DB_OpenFBWIZdb()
        {
            // A missing file returns false and leaves any earlier connection untouched; otherwise
            // the earlier one is disposed before being replaced, and Open throws if the provider
            // cannot open the file.
            string dbPath = DB_GetFBWIZpath();
            if(System.IO.File.Exists(dbPath))
            {
                if(mdbFBWIZ != null)
                {
                    mdbFBWIZ.Dispose();
                }
                mdbFBWIZ = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + dbPath + ";");
                mdbFBWIZ.Open();
                return true;
            }
            return false;
        }
        public static bool DB_OpenC3db()
        {
            // Same replace-and-open steps as DB_OpenFBWIZdb, applied to the C3MGR file.
            string dbPath = DB_GetC3path();
            if(System.IO.File.Exists(dbPath))
            {
                if(mdbC3MGR != null)
                {
                    mdbC3MGR.Dispose();
                }
                mdbC3MGR = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + dbPath + ";");
                mdbC3MGR.Open();
                return true;
            }
            return false;
        }
        public static bool DB_OpenDokudb(string dbpath)
        {
            // Takes any path from the caller; the import passes its source database here, and the
            // connection stays open until that import closes it.
            if(System.IO.File.Exists(dbpath))
            {
                if(mdbDokuSource != null)
                {
                    mdbDokuSource.Dispose();
                }
                mdbDokuSource = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + dbpath + ";");
                mdbDokuSource.Open();
                return true;
            }
            return false;
        }
        public static bool DB_FBWIZ_IsOpen
        {
            get
            {
                if(mdbFBWIZ == null) return false;
                // A connection that was closed or broke reports a state other than Open, so
                // callers see false and skip their queries.
                return (mdbFBWIZ.State == System.Data.ConnectionState.Open);
            }
        }
        public static bool DB_C3_IsOpen
        {
            get
            {
                if(mdbC3MGR == null) return false;
                return (mdbC3MGR.State == System.Data.ConnectionState.Open);
            }
        }
        public static OleDbDataReader DB_GetReader(string sqlcmd)
        {
            // Returns null instead of throwing when the database is closed; the caller owns the
            // reader and must close it, while the connection stays open for later commands.
            if(!DB_FBWIZ_IsOpen) return null;
            OleDbCommand cmd = mdbFBWIZ.CreateCommand();
            cmd.CommandText = sqlcmd;
            return cmd.ExecuteReader();
        }
        public static OleDbDataReader DB_C3_GetReader(string sqlcmd)
        {
            // Same contract as DB_GetReader, but on the C3MGR connection.
            if(!DB_C3_IsOpen) return null;
            OleDbCommand cmd = mdbC3MGR.CreateCommand();
            cmd.CommandText = sqlcmd;
            return cmd.ExecuteReader();
        }
        public static string DB_GetErrorStr(int id)
        {
            // For example, id 5 with language "ENG" reads the ENG column of the ERRORSTR row with
            // ID 5; no matching row leaves s empty, while a missing column or a closed database,
            // which yields a null reader, ends in the catch with the not-found text.
            string s = "";
            try
            {
                OleDbDataReader reader = DB_GetReader(string.Format("SELECT * FROM ERRORSTR WHERE ID = {0}", id));
                if(reader.Read())
                {
                    s = reader[DB_GetLanguageIdStr].ToString();
                }
                reader.Close();
                reader.Dispose();
            }
            catch
            {
                s = string.Format("ERROR: ERRORSTR id == {0} {1} not found !", id, DB_GetLanguageIdStr);
            }
            return s;
        }
        public static string DB_GetGuiStr(int id)
        {
            // Works like DB_GetErrorStr against GUISTR; DB_DCP_GetRunModeStr uses entry 200 from
            // here as its label.
            string s = "";
            try
            {
                OleDbDataReader reader = DB_GetReader(string.Format("SELECT * FROM GUISTR WHERE ID = {0}", id));
                if(reader.Read())
                {
                    s = reader[DB_GetLanguageIdStr].ToString();
                }
                reader.Close();
                reader.Dispose();
            }
            catch
            {
                s = string.Format("ERROR: GUISTR id == {0} {1} not found !", id, DB_GetLanguageIdStr);
            }
            return s;
        }
        public static string DB_DCP_GetRunModeStr()
        {
            // IPC_RdCFGIntValue writes the run mode into fbConfig.DCP_RunMode through ref; on
            // success its text is cached in fbConfig.DCP_RunModeStr as a side effect before the
            // label is built, and on failure the fixed "DCP : n/a" is returned without touching
            // DCP_RunModeStr.
            if(c3.IPC_RdCFGIntValue(3800, ref fbConfig.DCP_RunMode, 0))
            {
                fbConfig.DCP_RunModeStr = c3.IPC_DB_getstr(9, 60000 + fbConfig.DCP_RunMode);  // DCP-Runmode string holen
                return string.Format("{0}: {1}", DB_GetGuiStr(200), fbConfig.DCP_RunModeStr);
            }
            return "DCP : n/a";
        }
        public static string DB_DCP_GetGuiStr(int id)
        {
            // Opens its own short-lived connection on each call instead of a shared field and
            // closes it before returning, so every lookup pays the open cost.
            string dbdcppath = DB_GetDCPpath();
            if(!System.IO.File.Exists(dbdcppath))
            {
                return "DCP - Database not found";
            }
            // Open sits outside the try, so a file that exists but cannot be opened throws to the
            // caller instead of producing the not-found text.
            OleDbConnection dbdcp = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + dbdcppath + ";");
            dbdcp.Open();
            string s = "";
            try
            {
                OleDbCommand cmd2 = dbdcp.CreateCommand();
                cmd2.CommandText = string.Format("SELECT * FROM DCPGUISTR WHERE ID = {0}", id);
                OleDbDataReader readerdcp = cmd2.ExecuteReader();
                if(readerdcp.Read())
                {
                    s = readerdcp[DB_GetLanguageIdStr].ToString();
                }
                readerdcp.Close();
            }
            catch
            {
                s = string.Format("ERROR: DCPGUISTR id == {0} {1} not found !", id, DB_GetLanguageIdStr);
            }
            dbdcp.Close();
            return s;
        }
        #endregion

        #region database maintenance

        public static void DB_ImportfromDKFolder()
        {
            // The dialog is shown modally, so this call returns only after it is closed.
            frmImport import = new frmImport();
            import.ShowDialog();
        }

        private static void DB_FBWIZ_DoSQLCommand(string sqlstr)
        {
            // Needs the FBWIZ connection to be open, since nothing is checked first; the import
            // uses it for DELETE and INSERT statements built as text.
            OleDbCommand cmd = mdbFBWIZ.CreateCommand();
            cmd.CommandText = sqlstr;
            // The reader from this command is never read; it is used here only to execute the
            // statement and is closed at once.
            cmd.ExecuteReader().Close();
        }

        public static OleDbDataReader MDB_DokuGetReader(string sql)
        {
            // Requires a prior successful DB_OpenDokudb; the caller closes the returned reader.
            OleDbCommand cmd = mdbDokuSource.CreateCommand();
            cmd.CommandText = sql;
            return cmd.ExecuteReader();
        }

        // Some parsing stuff
        public static int INT_Parse(object o, int defvalue)
        {
            // Accepts any object, including a database cell: null or text that is not a whole
            // number gives defvalue, so "42" gives 42 while "4.2", "" or an empty cell's text
            // gives defvalue.
            if(o == null)
            {
                return defvalue;
            }
            int val;
            if(!int.TryParse(o.ToString(), out val))
            {
                val = defvalue;
            }
            return val;
        }
        private static bool BOOL_Parse(string s)
        {
            // A substring test that is case-sensitive, so "True" from a Boolean cell's ToString
            // gives true while "False", "true" or "" give false.
            if(s.Contains("True")) return true;
            return false;
        }

        private static PDobjInterface MOBJ_GetDescription(int objID, int flags)
        {
            // With no matching row the fresh PDobjInterface comes back holding only its defaults;
            // ObjektID is set only in the bus-configured branch, and the importer compares it with
            // objID to decide whether to insert.
            PDobjInterface retval = new PDobjInterface();
            string sql = "select * from [Objektbeschreibung] where [Objekt_id] = " + objID.ToString();
            OleDbDataReader r = MDB_DokuGetReader(sql);
            if(r.Read())
            {
                string profibusnr = r["Profibus-Nr"].ToString();
                string[] parts = profibusnr.Split('/');
                // Split always yields at least one part, so parts[0] exists; "12/3" gives 12, text
                // such as "x" parses to 0, and a value like 300 lies outside 0..255 and is reset
                // to 0.
                retval.PDSIGNO = INT_Parse(parts[0], 0);
                if(retval.PDSIGNO < 0 || retval.PDSIGNO > 255)
                {
                    retval.PDSIGNO = 0;
                }
                retval.CANBusNo = r["CAN-Bus-Nr"].ToString();
                if(retval.CANBusNo.Length < 1)
                {
                    retval.CANBusNo = " ";
                }
                retval.Flags = flags;
                // CANBusNo was forced to at least one character above, so the test trims it; an
                // object with neither a signal nor a CAN number keeps no fields and is left out.
                if(retval.PDSIGNO > 0 || retval.CANBusNo.Trim().Length > 0) // only if BUS-Configured
                {
                    retval.Key = INT_Parse(r["Key"], 0);
                    retval.Description = r["Beschreibung"].ToString();
                    retval.Minimalwert = INT_Parse(r["Minimalwert"], 0);
                    retval.Maximalwert = INT_Parse(r["Maximalwert"], 0);
                    retval.ID = INT_Parse(r["ID"], 0);
                    retval.ObjNameGerman = r["Objektname deutsch"].ToString();
                    // A direct cast, unlike the INT_Parse calls around it, so this cell must hold
                    // an integer value.
                    retval.ObjektID = (int)r["Objekt_Id"];
                    retval.IxxTxx = MOBJ_GetIxxTxx(r);
                }
            }
            r.Close();
            return retval;
        }

        private static string MOBJ_GetBusFormatName(int busFormatId)
        {
            // Maps BUS_TYPE1 ids to format names; an unlisted id such as 5 yields "undefined: 5"
            // instead of failing.
            if(busFormatId == 1)
                return "BOOL";
            if(busFormatId == 3)
                return "I16";
            if(busFormatId == 4)
                return "I32";
            if(busFormatId == 6)
                return "U16";
            if(busFormatId == 7)
                return "U32";
            if(busFormatId == 9)
                return "VS";
            if(busFormatId == 10)
                return "OS";
            if(busFormatId == 33)
                return "N2";
            if(busFormatId == 34)
                return "N4";
            if(busFormatId == 35)
                return "V2";
            if(busFormatId == 41)
                return "E2";
            if(busFormatId == 42)
                return "C4";
            if(busFormatId == 43)
                return "X2";
            if(busFormatId == 44)
                return "X4";
            if(busFormatId == 100)
                return "C4_3";
            if(busFormatId == 101)
                return "C4_6";
            if(busFormatId == 102)
                return "Y2";
            if(busFormatId == 103)
                return "Y4";
            if(busFormatId == 104)
                return "E2_6";
            return string.Format("undefined: {0}", busFormatId);
        }

        private static int MOBJ_GetWords(int id)
        {
            // Uses the same ids as MOBJ_GetBusFormatName: those named I32 (4), U32 (7), N4, C4,
            // X4, C4_3, C4_6 and Y4 count as two words, I16 (3), U16 (6), N2, V2, E2, X2, Y2 and
            // E2_6 as one, and BOOL, VS, OS or unknown ids as zero; a new format needs entries in
            // both methods.
            if(id == 4 || id == 7 || id == 34 || id == 42 || id == 44 || id == 100 || id == 101 || id == 103)
            {   // DWORDS
                return 2;
            }
            if(id == 3 || id == 6 || id == 33 || id == 35 || id == 41 || id == 43 || id == 102 || id == 104)
            {   // 1 Word
                return 1;
            }
            return 0;
        }

        private static int MOBJ_GetDSPWords(int id)
        {
            // Keyed by DSP_TYPE, a different id space from the bus format ids, so one number can
            // give different counts here and in MOBJ_GetWords; unlisted ids give 0.
            if(id == 1 || id == 2 || id == 14 || id == 15 || id == 16 || id == 17 || id == 18 || id == 20 || id == 21 || id == 22)
            {
                return 2;   // 2 Words
            }
            if(id == 6 || id == 7 || id == 8 || id == 11 || id == 12 || id == 13 || id == 39 || id == 40 || id == 41 || id == 44 || id == 45 || id == 46)
            {
                return 3;  // 3 Words
            }
            return 0;
        }

        private static string MOBJ_GetIxxTxx(OleDbDataReader r, string ixxtxx)
        {
            try
            {
                // The column names contain a space, and a true cell turns "I20 T20" into
                // "I20T20;", the spaceless form the I20T20 listing searches for.
                if(BOOL_Parse(r[ixxtxx].ToString()))
                {
                    return ixxtxx.Replace(" ", "") + ";";
                }
                return "";
            }
            catch
            {
                // In case the column is not existing in this database
            }
            return "";
        }
        private static string MOBJ_GetIxxTxx(OleDbDataReader r)
        {
            // Concatenates the tags of every true column in this fixed order, so a row with I20
            // T11 and I21 T40 set yields "I20T11;I21T40;", and a row with none yields "".
            string s = MOBJ_GetIxxTxx(r, "I20 T11");
            s += MOBJ_GetIxxTxx(r, "I21 T11");
            s += MOBJ_GetIxxTxx(r, "I20 T20");
            s += MOBJ_GetIxxTxx(r, "I21 T20");
            s += MOBJ_GetIxxTxx(r, "I20 T30");
            s += MOBJ_GetIxxTxx(r, "I21 T30");
            s += MOBJ_GetIxxTxx(r, "I20 T40");
            s += MOBJ_GetIxxTxx(r, "I21 T40");
            s += MOBJ_GetIxxTxx(r, "I20 T70");
            s += MOBJ_GetIxxTxx(r, "I21 T70");
            return s;
        }


        public static void DB_Do_ImportPDOBJfromDKFolder(ListBox lb)
        {
            // Returns without doing anything when no list box is given, because every step logs to
            // it.
            if(lb == null)
            {
                return;
            }
            string dbsource = "l:\\PUBLIC\\Compax3\\objektDB\\c3_beschreibung_3.mdb";
            // The yellow background marks the run as busy and is set back to white only when the
            // loop finishes without an exception.
            lb.BackColor = Color.Yellow;
            lb.Items.Add("Create new PD_OBJ - Tabellen: " + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString());
            lb.Items.Add("Source DB: " + dbsource);
            lb.Items.Add("Target DB: " + DB_GetFBWIZpath());
            lb.Items.Add("");
            // The source database is opened before the mapping table is emptied, so if the source
            // cannot be opened the method returns with MAPPINGOBJS unchanged and no change log
            // entry written.
            if(!DB_OpenDokudb(dbsource))
            {
                return;
            }
            lb.Items.Add("Lösche  Mapping Tabelle in Target-Datenbank");
            // Every row is deleted before reinsertion, so after the loop the table holds only
            // objects from this run.
            DB_FBWIZ_DoSQLCommand("delete from MAPPINGOBJS");   // clear existing mapping database

            lb.Items.Add("");

            int counter = 0;
            int flags;
            // Times only the read-and-insert loop; the elapsed value is printed next to the count
            // at the end.
            System.Diagnostics.Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            OleDbDataReader r = MDB_DokuGetReader("select * from Objektliste order by Objekt_id");
            PDobjInterface pd;
            int objId;
            while(r.Read())
            {
                // FLAGS is cast directly, so the cell must hold an integer; (flags & 8) >= 8 is
                // true exactly when bit value 8 is set, so 9 or 12 pass and 7 does not.
                flags = (int)r["FLAGS"];
                if((flags & 8) >= 8)    // Only IN/OUT with Bus and Drive Bit are interesting and have a PD-RAM Object
                {
                    objId = (int)r["Objekt_Id"];
                    // MOBJ_GetDescription opens a second reader on the same source connection
                    // while r is still open; the ID comparison below drops objects whose
                    // description did not set ObjektID, namely those with no description row or no
                    // bus number.
                    pd = MOBJ_GetDescription(objId, flags);
                    if(objId == pd.ObjektID)
                    {
                        pd.ObjName = (string)r["Objekt_Name"];
                        pd.DSP_TYPE = INT_Parse(r["DSP_TYPE"], 0);
                        pd.BusType1 = INT_Parse(r["BUS_TYPE1"], 0);
                        pd.BusFormatName = MOBJ_GetBusFormatName(pd.BusType1);
                        pd.DSP_WORDS = MOBJ_GetDSPWords(pd.DSP_TYPE);
                        pd.Index = INT_Parse(r["INDEX"], 0);
                        pd.SubIndex = INT_Parse(r["SUBINDEX"], 0);
                        pd.WORDS = MOBJ_GetWords(pd.BusType1);

                        // Ok insert to database !
                        DB_FBWIZ_DoSQLCommand(pd.SQL_InsertStr);
                        // Counts only rows actually inserted, not every row read from Objektliste.
                        counter++;
                        lb.Items.Add(pd.Logstr);
                    }
                }
            }
            r.Close();
            // Closes the source connection but keeps the object; the next DB_OpenDokudb disposes
            // it before opening a new one.
            mdbDokuSource.Close();
            lb.BackColor = Color.White;
            stopwatch.Stop();
            lb.Items.Add("");
            lb.Items.Add("Anzahl Objekte: " + counter.ToString() + " " + stopwatch.Elapsed.ToString());
            lb.SelectedIndex = lb.Items.Count - 1;

            // The change log entry is written only by a run that reaches this point, so the early
            // return at the open check leaves no entry.
            DB_InsertChangeLog("Import PDobj from object description database", string.Format("Count objects: {0}", counter), " ");
        }

        public static void DB_InsertChangeLog(string rem1, string rem2 = " ", string rem3 = " ")
        {
            // OLE DB binds the ? placeholders by position and ignores the parameter names, so the
            // four AddWithValue calls must stay in column order. The user column has the form
            // "name  (machine)", and a null remark is stored as an empty string.
            OleDbCommand cmd = mdbFBWIZ.CreateCommand();
            cmd.CommandText = "INSERT INTO CHANGELOG ([USER],[REM1],[REM2],[REM3]) values (?,?,?,?)";
            cmd.Parameters.AddWithValue("@USER", System.Environment.UserName + "  (" + System.Environment.MachineName + ")");
            cmd.Parameters.AddWithValue("@REM1", rem1 ?? "");
            cmd.Parameters.AddWithValue("@REM2", rem2 ?? "");
            cmd.Parameters.AddWithValue("@REM3", rem3 ?? "");
            cmd.ExecuteNonQuery();
        }

        // Some dangerous / maintenance operations
        public static bool DB_DeleteTable(string tablename)
        {
            // Only letters, digits, underscore, space and square brackets pass, so "[OLD TABLE]"
            // or "TMP_1" reach DROP TABLE, while a name containing ';' or '-' returns false
            // without running any command.
            bool retval = true;
            if(string.IsNullOrEmpty(tablename))
            {
                return false;
            }
            foreach(char ch in tablename)
            {
                if(!char.IsLetterOrDigit(ch) && ch != '_' && ch != ' ' && ch != '[' && ch != ']')
                {
                    return false;
                }
            }
            try
            {
                // An OleDbException, such as one for a table that does not exist, turns into
                // false; other exceptions reach the caller.
                using(OleDbCommand Cmd = new OleDbCommand(String.Format("DROP TABLE {0}", tablename), mdbFBWIZ))
                {
                    Cmd.ExecuteNonQuery();
                }
            }
            catch(OleDbException)
            {
                retval = false;
            }
            return retval;
        }

        #endregion

        #region GUI

        public static void GUI_ShowConfigurationError(int id)
        {
            // Both texts come from ERRORSTR: the caption is always entry 1 and the body is entry
            // id, and each falls back to DB_GetErrorStr's not-found text.
            MessageBox.Show(DB_GetErrorStr(id), DB_GetErrorStr(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static void GUI_ShowError(int errno, string msg1, string msg2 = null, string msg3 = null, string msg4 = null)
        {
            // Only null parts are skipped and an empty string still adds a line break, so (7, "a",
            // "", "c") shows "a", an empty line and "c" under the caption "ERROR 7".
            string s = msg1;
            if(msg2 != null)
            {
                s += Environment.NewLine + msg2;
            }
            if(msg3 != null)
            {
                s += Environment.NewLine + msg3;
            }
            if(msg4 != null)
            {
                s += Environment.NewLine + msg4;
            }
            MessageBox.Show(s, string.Format("ERROR {0}", errno), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static int GUI_CopyListBoxToClipboard(ListBox lbx)
        {
            if(lbx == null)
            {
                return -1;
            }
            // Each item, including the last, is followed by "\n" instead of Environment.NewLine;
            // the return value is the number of items copied, or -1 for a null list.
            StringBuilder sb = new StringBuilder();
            for(int i = 0; i < lbx.Items.Count; i++)
            {
                sb.Append(lbx.Items[i].ToString());
                sb.Append("\n");
            }
            Clipboard.SetText(sb.ToString());
            return lbx.Items.Count;
        }

        #endregion

        #region application stuff
        public static string FB_GetAssemblyVersion()
        {
            // Application.ProductVersion is read from the running assembly's version attributes.
            return string.Format("FB WIZARD: v{0}", Application.ProductVersion);
        }
        #endregion

        #region mapping objects
        // Following functions were used to test the fbobj structure and combobox funtion.
        public static string MOBJ_GetMappingObjectInfo(MappingObj m)
        {
            // IdxSidx packs index and subindex as index * 1000 + subindex, so 12345 splits into
            // idx 12 and sidx 345 and prints as "  12.345"; PlcToC3 true gives "PAD", false gives
            // "PED".
            string dir = "PAD";
            if(!m.PlcToC3) dir = "PED";
            int idx = m.IdxSidx / 1000;
            int sidx = m.IdxSidx - (idx * 1000);
            return string.Format("{0,4}.{1,-3} PD{2,4} {3} {4}", idx, sidx, m.PdSigNo, dir, m.Name,
                                                                                      dir, "", "");
        }
        public static string MOBJ_GetMappingObjectInfo2(MappingObj m)
        {
            // Same layout as MOBJ_GetMappingObjectInfo, with the IxxTxx tags and REM1 appended
            // after "//".
            string dir = "PAD";
            if(!m.PlcToC3) dir = "PED";
            int idx = m.IdxSidx / 1000;
            int sidx = m.IdxSidx - (idx * 1000);
            return string.Format("{0,4}.{1,-3} PD{2,4} {3} {4} {5} // {6}", idx, sidx, m.PdSigNo, dir, m.Name,
                                                                                      m.IxxTxx, m.REM1);
        }
        public static void DB_Do_GetListOfI20T20_MappingObjects(ListBox lb)
        {
            // Clears the list first, so each call shows only the current result under a fresh
            // heading.
            lb.Items.Clear();
            lb.Items.Add("List of all I20T20 mapping objects " + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString());
            lb.Items.Add("");

            // Only objects with a nonzero PDSIGNO are read, in IDXSIDX order; the test below then
            // keeps those whose tags contain the spaceless "I20T20" form.
            OleDbDataReader reader = DB_GetReader("SELECT * FROM MAPPINGOBJS WHERE PDSIGNO > 0 ORDER BY IDXSIDX");
            if(reader == null) return;   // database not open: the list stays empty
            MappingObj m;
            while(reader.Read())
            {
                m = fbConfig.DB_GetMappingObj(reader);
                if(m.IxxTxx.Contains("I20T20"))
                {
                    lb.Items.Add(MOBJ_GetMappingObjectInfo(m));
                }
            }
            reader.Close();
            reader.Dispose();
        }

        public static void DB_Do_GetListOfAllMappingObjects(ListBox lb)
        {
            lb.Items.Clear();
            lb.Items.Add("List of all mapping objects (pdsigno > 0) " + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString());
            lb.Items.Add("");

            // Same query as the I20T20 list, but every row is shown, in the longer format with
            // tags and remark.
            OleDbDataReader reader = DB_GetReader("SELECT * FROM MAPPINGOBJS WHERE PDSIGNO > 0 ORDER BY IDXSIDX");
            if(reader == null) return;   // database not open: the list stays empty
            MappingObj m;
            while(reader.Read())
            {
                m = fbConfig.DB_GetMappingObj(reader);
                lb.Items.Add(MOBJ_GetMappingObjectInfo2(m));
            }
            reader.Close();
            reader.Dispose();
        }


        #endregion

    }

}
