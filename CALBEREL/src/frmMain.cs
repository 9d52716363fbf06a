/*
 * Runs a two-page wizard that builds an ETH order code from ten cascading combo boxes, then a gear
 * choice, and exchanges values with a calling process through the current user's registry. Load
 * parses the -P, -L and -REFRESH arguments, opens the Access database used by every query, and
 * hands loading to a one-shot timer that reads the stored code and starts the ETH page. Each ETH
 * selection advances enEthSelectorState through ETH_DoStatemachine. Its selectors refill the next
 * combo from a table, filtered by DB_Check rules that read the partial order code, and preselect
 * from the stored code, so a complete stored code cascades to the configured state by itself. The
 * gear page runs GEAR_DoStatemachine behind a re-entry flag, and closing writes either the full
 * value set or a cancelled marker, depending on ValuesAreValid.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using CALBEREL.Properties;
using System.IO;

namespace CALBEREL
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Page shown by the wizard. SelectETH is the first member and therefore the field default,
        /// so WIZ_IS_ETH is already true before GUI_SelectWizard is first called.
        /// </summary>
        enum enWizardState
        {
            SelectETH,
            SelectGEAR,
            SelectMotor
        };

        /// <summary>
        /// Step of the ETH page. Steps 1 to 10 match cbx1..cbx10 and the selector with the same
        /// name. Empty means no step has been started, and ETH_Configurated is reached once cbx10
        /// has a selection. ETH_DoStatemachine calls every selector, but only the one matching this
        /// state does any work.
        /// </summary>
        enum enEthSelectorState
        {
            Empty = 0,
            ETH_Baugroesse,
            ETH_Spindelsteigung,
            ETH_MotoranbauPosition,
            ETH_Nachschmierung,
            ETH_Motorflansch,
            ETH_Montageart,
            ETH_Kolbenstange,
            ETH_NOption,
            ETH_HubinMM,
            ETH_Schutzart,
            ETH_Configurated
        };

        /// <summary>
        /// Each ETH combo handler and GEAR_DoStatemachine checks these, so programmatic changes on
        /// the page that is not shown do not drive its state machine.
        /// </summary>
        bool WIZ_IS_ETH { get { return WIZARDstate == enWizardState.SelectETH; } }
        bool WIZ_IS_GEAR { get { return WIZARDstate == enWizardState.SelectGEAR; } }
        bool WIZ_IS_MOTOR { get { return WIZARDstate == enWizardState.SelectMotor; } }


        /// <summary>
        /// Hub option text that stands for a user-typed stroke. Picking it opens the input dialog.
        /// Its REF parses to 0, so DB_Check09Hub lets it through for every known size, and
        /// ETH_GetHublaengeSTR replaces it in the code with the typed stroke padded to four digits.
        /// </summary>
        const string cUSERHUB = "XXXX";

        /// <summary>
        /// Column name EN, DE or FR, read from GUISTR and GEARTYPE rows. DB_GetGearTypeID also
        /// splices it into its query text as the column to match.
        /// </summary>
        string GUILanguage;
        /// <summary>
        /// Code built from the visible combos by ETH_BuildOrderCode. The ETH_Get properties,
        /// ETH_isInline, ETH_TypeID and the DB_Check rules read fixed character positions of it, so
        /// it has to be rebuilt before a step filters its options.
        /// </summary>
        string ETH_OrderCode;
        /// <summary>
        /// Source of every preselection: each selector picks the item whose text starts with its
        /// part of this string. It is replaced only when a built code reaches the full 22
        /// characters.
        /// </summary>
        string ETH_OrderCodeInput;                                    //without hub
        /// <summary>
        /// Kept as read from the registry. ETH_BuildOrderCode compares its length with the built
        /// code to end the GUI_Initialize phase.
        /// </summary>
        string ETH_OrderCodeFromInterface;                        //with hub

        /// <summary>
        /// Stroke in mm. It is read from ETHHub, set from a fixed hub option or from the input
        /// dialog, and written back as ETHHub.
        /// </summary>
        int ETH_Hublaenge;
        /// <summary>
        /// These bounds are set as a side effect of DB_Check09Hub while the hub list is filled. The
        /// input dialog shows them and clamps to them.
        /// </summary>
        int ETH_MinHublaenge;
        int ETH_MaxHublaenge;

        /// <summary>
        /// True from the registry read until the built code is at least as long as the registry
        /// code. While it is set, selecting the user hub does not open the dialog, so the automatic
        /// preselection runs without prompting.
        /// </summary>
        bool GUI_Initialize;

        string GEAR_Type;
        /// <summary>
        /// The code treats 0 as no gear, 1 as a customer gear with typed values, and above 1000 as
        /// a listed gear whose ratios come from GEAR_RatioRange. -1 is the default when nothing is
        /// stored or no type is selected.
        /// </summary>
        int GEAR_TypeID;
        int GEAR_Ratio;
        /// <summary>
        /// Semicolon-separated ratio list from the GEAR_I column of GEARTYPE, split into the
        /// cbxRatio items.
        /// </summary>
        string GEAR_RatioRange;


        /// <summary>
        /// Single connection opened in Load, used by every query in this form, and closed in
        /// FormClosed. It stays null when no database file is found.
        /// </summary>
        OleDbConnection mdbETH;
        enEthSelectorState ETHstate;
        enWizardState WIZARDstate;

        /// <summary>
        /// Page controls created once in Load and reparented into spcWiz.Panel2 when their page is
        /// shown.
        /// </summary>
        ucETH wizETH;
        ucGEAR wizGEAR;
        ucMOTOR wizMOTOR;

        /// <summary>
        /// Status colour for an unfinished step. LightGreen marks a finished configuration.
        /// </summary>
        Color SeldelioOrange { get { return Color.FromArgb(0xff, 0xb9, 0x1d); } }         // ff b9 1d

        #region ITF C3 MANAGER
        /// <summary>
        /// Process id from -P=, 0 if the argument is absent. It selects the registry subkey used
        /// for input, output and one of the database path lookups.
        /// </summary>
        int c3mgrPRCID;
        /// <summary>
        /// Taken from -L=. 0 gives DE, 2 gives FR and any other value gives EN.
        /// </summary>
        int languageID;

        /// <summary>
        /// Subkey path set by ITF_GetValuesFromRegistry and reused by both registry writers. Both
        /// writers swallow any exception.
        /// </summary>
        string RK_Seldelio;
        /// <summary>
        /// Set by -REFRESH. The form then disables itself and closes on its own after loading,
        /// writing freshly derived values.
        /// </summary>
        bool RefreshValues;
        #endregion

        /// <summary>
        /// Only builds the controls. Data loading waits for Load and the first timer tick.
        /// </summary>
        public frmMain(string[] args)
        {
            InitializeComponent();
            IsInGearStateMachine = false;
        }

        /// <summary>
        /// Reads arguments, opens the database, chooses the language, creates the three pages and
        /// wires the ETH combos, then starts the load timer. DB_OpenSystemMdb has to run before
        /// GUI_SetDefaultControlText, because every label text comes from the database.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            string[] commandLineArgs = Environment.GetCommandLineArgs();
            c3mgrPRCID = 0;
            languageID = 1;
            ValuesAreValid = false;
            RefreshValues = false;
            // Delay in ms before the first tick: 500 normally, 100 in refresh mode.
            int loadmode = 500;

            try
            {
                // Arguments are matched by prefix, without regard to case, and a repeated argument
                // overwrites the earlier value. TryParse writes 0 on bad input, so -L=abc sets
                // languageID to 0 and selects DE.
                foreach (var s in commandLineArgs)
                {
                    if (s.ToUpper().StartsWith("-P="))
                    {
                        int.TryParse(s.Substring(3, s.Length - 3), out c3mgrPRCID);
                    }
                    if (s.ToUpper().StartsWith("-L="))
                    {
                        int.TryParse(s.Substring(3, s.Length - 3), out languageID);
                    }
                    if (s.ToUpper().StartsWith("-REFRESH"))
                    {
                        RefreshValues = true;
                        loadmode = 100;
                    }

                }
            }
            catch
            {
                //none
            }
            // A false result is not checked here. When no file exists, mdbETH stays null.
            DB_OpenSystemMdb();

            GUILanguage = "EN";
            if (languageID == 0)
            {
                GUILanguage = "DE";
            }
            if (languageID == 2)
            {
                GUILanguage = "FR";
            }


            // Every ETH combo's change event goes to the handler that moves the state machine to
            // the step after that combo.
            wizETH = new ucETH();
            wizETH.cbx1.SelectedIndexChanged += cbx1_SelectedIndexChanged;
            wizETH.cbx2.SelectedIndexChanged += cbx2_SelectedIndexChanged;
            wizETH.cbx3.SelectedIndexChanged += cbx3_SelectedIndexChanged;
            wizETH.cbx4.SelectedIndexChanged += cbx4_SelectedIndexChanged;
            wizETH.cbx5.SelectedIndexChanged += cbx5_SelectedIndexChanged;
            wizETH.cbx6.SelectedIndexChanged += cbx6_SelectedIndexChanged;
            wizETH.cbx7.SelectedIndexChanged += cbx7_SelectedIndexChanged;
            wizETH.cbx8.SelectedIndexChanged += cbx8_SelectedIndexChanged;
            wizETH.cbx9.SelectedIndexChanged += cbx9_SelectedIndexChanged;
            wizETH.cbx10.SelectedIndexChanged += cbx10_SelectedIndexChanged;
            wizETH.cbx11.SelectedIndexChanged += cbx11_SelectedIndexChanged;


            // Leaving the inertia or speed box, or a change of the inertia box's Modified flag,
            // only re-evaluates the wizard buttons.
            wizGEAR = new ucGEAR();
            wizGEAR.edtInertia.Leave += GEAR_UserInput;
            wizGEAR.edtMaxSpeed.Leave += GEAR_UserInput;
            wizGEAR.edtInertia.ModifiedChanged += GEAR_UserInput;

            wizMOTOR = new ucMOTOR();



            // Needs GUILanguage, the open connection and the created pages, since it also labels
            // wizGEAR's group boxes.
            GUI_SetDefaultControlText();

            // Loading runs on the first tick, after Load has returned; mode 1 is handled in
            // timer1_Tick.
            TimerStart(1, loadmode);
        }

        #region Timer

        /// <summary>
        /// Tag carries the mode number that the tick dispatches on. The tick disables the timer
        /// first, so each start gives exactly one tick.
        /// </summary>
        private void TimerStart(int mode, int interval)
        {
            timer1.Interval = interval;
            timer1.Enabled = true;
            timer1.Tag = mode;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            // The order matters. Registry values must be in place before the ETH page starts its
            // cascade, and the gear type list is filtered by the flange in the code that cascade
            // produced.
            if ((int)timer1.Tag == 1)       //Load Values from C3MGR
            {
                ITF_GetValuesFromRegistry();            //ETH CODE
                GUI_SelectWizard(enWizardState.SelectETH);

                GUI_InitGearPanel();

                // In refresh mode a second tick closes the wizard through GUI_CloseWizard, so the
                // registry receives recomputed values without user input.
                if (RefreshValues)
                    TimerStart(2, 100);
                return;
            }

            if ((int)timer1.Tag == 2)       //Refresh Values to C3MGR
            {
                Enabled = true;             // Mono's Form.Close() ignores a disabled form
                GUI_CloseWizard();
            }
        }

        #endregion

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the connection that every query in this form shares.
            mdbETH.Close();
        }

        /// <summary>
        /// Tries candidates in order: a fixed absolute path, a DB folder below the startup folder,
        /// the startup folder, then the Cpx3DBPath value of the per-process key and of its parent
        /// key. The first existing file wins. If none exists, the last candidate built is returned
        /// anyway, and DB_OpenSystemMdb rejects it with its own existence check.
        /// </summary>
        public string DB_GetDBFilePath()
        {
            string s = @"D:\C3MGR\DB\SYNOVEL.mdb";
            if (File.Exists(s))
                return s;

            //check for file at from AppPath
            s = Application.StartupPath + @"\DB\SYNOVEL.mdb";
            if (File.Exists(s))
                return s;

            s = Application.StartupPath + @"\SYNOVEL.mdb";
            if (File.Exists(s))
                return s;

            //check for file at from regedit

            string RK = @"Software\Seldelio Fennotor GmbH\EMD COMMON\PrcID\" + c3mgrPRCID.ToString();
            RegistryKey key = Registry.CurrentUser.OpenSubKey(RK);

            if (key != null)
            {
                // A missing Cpx3DBPath value concatenates as empty, leaving only a backslash and
                // the file name.
                s = key.GetValue("Cpx3DBPath") + @"\SYNOVEL.mdb";
                key.Close();
                if (File.Exists(s))
                    return s;
            }

            RK = @"Software\Seldelio Fennotor GmbH\EMD COMMON";
            key = Registry.CurrentUser.OpenSubKey(RK);

            if (key != null)
            {
                s = key.GetValue("Cpx3DBPath") + @"\SYNOVEL.mdb";
                key.Close();
                if (File.Exists(s))
                    return s;
            }


            return s;
        }
        /// <summary>
        /// Replaces any earlier connection, opens a Jet OLE DB connection to the found file and
        /// shows its path as the tooltip of pictureBox1. Returns false without touching mdbETH when
        /// no file exists.
        /// </summary>
        public bool DB_OpenSystemMdb()
        {
            string s = DB_GetDBFilePath();
            if (File.Exists(s))
            {
                if (mdbETH != null)
                {
                    mdbETH.Dispose();
                }
                mdbETH = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + s + ";");
                mdbETH.Open();

                toolTip1.SetToolTip(pictureBox1, s);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the GUI-language column of the current row and falls back to EN when that is
        /// DBNull. A missing column throws from GetOrdinal; the callers that iterate tables do so
        /// inside try blocks that absorb it.
        /// </summary>
        string DB_GetGuiStr(OleDbDataReader r)
        {
            int i = r.GetOrdinal(GUILanguage);
            if (!r.IsDBNull(i))
            {
                return r.GetString(i);
            }

            i = r.GetOrdinal("EN");
            if (!r.IsDBNull(i))
            {
                return r.GetString(i);
            }
            return "String not found";
        }

        /// <summary>
        /// Looks up one GUISTR row by REF, preferring the GUI language and falling back to EN. A
        /// missing row, a query error or an empty text all return the visible text "No string for
        /// id N found !", so gaps show on screen instead of failing.
        /// </summary>
        string DB_GetGuiStr(int id)
        {
            var cmd = mdbETH.CreateCommand();
            var sql = new StringBuilder();
            sql.AppendFormat("select * from GUISTR WHERE REF = {0}", id);
            cmd.CommandText = sql.ToString();

            string s = string.Empty;
            try
            {
                var r = cmd.ExecuteReader();
                if (r.Read())
                {
                    int o = r.GetOrdinal(GUILanguage);
                    if (!r.IsDBNull(o))
                    {
                        s = r.GetString(o);
                    }
                    else
                    {
                        o = r.GetOrdinal("EN");
                        if (!r.IsDBNull(o))
                        {
                            s = r.GetString(o);
                        }
                        else
                        {
                            s = string.Empty;
                        }
                    }
                }
                r.Close();
            }
            catch
            {
            }
            cmd.Dispose();

            if (s == string.Empty)
            {
                s = "No string for id " + id.ToString() + " found !";
            }
            return s;
        }
        /// <summary>
        /// Selects the first item whose text starts with itemtext; for example "M10" matches "M10 -
        /// ...". Changing SelectedIndex raises SelectedIndexChanged, and that is how a stored code
        /// drives the cascade. Null or empty text selects nothing and returns false.
        /// </summary>
        bool GUI_SelectItem(ComboBox cbx, string itemtext)
        {
            if (itemtext == null)
                return false;
            if (itemtext == string.Empty)
                return false;
            for (int i = 0; i < cbx.Items.Count; i++)
            {
                if (cbx.Items[i].ToString().StartsWith(itemtext))
                {
                    cbx.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }

        #region Database Functions
        /// <summary>
        /// Every selector follows this pattern. It returns unless its state is current, shows the
        /// combos up to its own, puts its prompt on the tooltip, error marker and status line
        /// (which also rebuilds ETH_OrderCode), fills its items, and preselects from
        /// ETH_OrderCodeInput. The size list is filled only when empty and never cleared, so an
        /// earlier selection survives.
        /// </summary>
        void DB_Select01_ETH_Baugröße()
        {
            if (ETHstate != enEthSelectorState.ETH_Baugroesse) return;

            GUI_HideSelector("10000000000");
            string s = DB_GetGuiStr(110);
            toolTip1.SetToolTip(wizETH.cbx1, s);
            errorProvider1.SetError(wizETH.cbx1, s);
            GUI_ShowEthOrderStr(s);

            if (wizETH.cbx1.Items.Count < 1)
            {
                wizETH.cbx1.Items.Clear();
                wizETH.cbx1.Items.Add("ETH032");
                wizETH.cbx1.Items.Add("ETH050");
                wizETH.cbx1.Items.Add("ETH080");
                wizETH.cbx1.Items.Add("ETH100");
            }
            GUI_SelectItem(wizETH.cbx1, ETH_GetOrderPart(ETH_OrderCodeInput, 1));
        }

        /// <summary>
        /// Lead options depend on the size in the rebuilt code. ETH100 offers M10 and M20; any
        /// other value offers M05 and M10, plus M16 for 32, M20 for 50 and M32 for 80. Each item is
        /// the code part, " - " and a localized label, the format that ETH_GetOption splits.
        /// </summary>
        void DB_Select02_ETH_SpindelsteigungMxx()
        {
            if (ETHstate != enEthSelectorState.ETH_Spindelsteigung) return;

            GUI_HideSelector("11000000000");
            string sh = DB_GetGuiStr(120);
            toolTip1.SetToolTip(wizETH.cbx2, sh);
            errorProvider1.SetError(wizETH.cbx2, sh);
            // Clearing the previous step's error marker leaves the red marker only on the combo
            // that is waiting for input.
            errorProvider1.SetError(wizETH.cbx1, "");
            GUI_ShowEthOrderStr(sh);

            string leadLabel = " - " + DB_GetGuiStr(121);
            int baugroesse = ETH_GetSizeETHxxx;

            wizETH.cbx2.Items.Clear();
            if (baugroesse == 100)
            {
                wizETH.cbx2.Items.Add("M10" + leadLabel);
                wizETH.cbx2.Items.Add("M20" + leadLabel);
            }
            else
            {
                wizETH.cbx2.Items.Add("M05" + leadLabel);
                wizETH.cbx2.Items.Add("M10" + leadLabel);

                if (baugroesse == 32) wizETH.cbx2.Items.Add("M16" + leadLabel);
                if (baugroesse == 50) wizETH.cbx2.Items.Add("M20" + leadLabel);
                if (baugroesse == 80) wizETH.cbx2.Items.Add("M32" + leadLabel);
            }

            GUI_SelectItem(wizETH.cbx2, ETH_GetOrderPart(ETH_OrderCodeInput, 2));
        }

        /// <summary>
        /// Reads mounting positions from ETHORDERA in ID order and keeps those that
        /// DB_Check03MxxA_Option allows for the size. Query errors are swallowed, which leaves the
        /// list empty or partly filled.
        /// </summary>
        void DB_Select03_ETH_MotorAnbauPosition()
        {
            if (ETHstate != enEthSelectorState.ETH_MotoranbauPosition) return;

            GUI_HideSelector("11100000000");

            string s = DB_GetGuiStr(130);
            toolTip1.SetToolTip(wizETH.cbx3, s);
            errorProvider1.SetError(wizETH.cbx3, s);
            errorProvider1.SetError(wizETH.cbx2, "");
            GUI_ShowEthOrderStr(s);

            wizETH.cbx3.Items.Clear();

            var cmd = mdbETH.CreateCommand();
            cmd.CommandText = "select * from ETHORDERA ORDER BY ID";
            try
            {
                var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    string rstr = r.GetString(r.GetOrdinal("REF"));
                    // Sizes 80 and 100 drop mounting positions B, D, F, H and K.
                    if (DB_Check03MxxA_Option(ETH_GetSizeETHxxx, rstr))
                    {
                        wizETH.cbx3.Items.Add(rstr + " - " + DB_GetGuiStr(r));
                    }
                }
                r.Close();
            }
            catch
            {

            }

            cmd.Dispose();
            GUI_SelectItem(wizETH.cbx3, ETH_GetOrderPart(ETH_OrderCodeInput, 3));
        }

        /// <summary>
        /// The lubrication options depend on the size and on the position chosen in step 3.
        /// ETH_Get_MotorAnbauPosition reads that position at index 9 of the code rebuilt a few
        /// lines above.
        /// </summary>
        void DB_Select04_ETH_Optionnachschmierung()
        {
            if (ETHstate != enEthSelectorState.ETH_Nachschmierung) return;

            GUI_HideSelector("11110000000");
            string s = DB_GetGuiStr(140);
            toolTip1.SetToolTip(wizETH.cbx4, s);
            errorProvider1.SetError(wizETH.cbx4, s);
            errorProvider1.SetError(wizETH.cbx3, "");
            GUI_ShowEthOrderStr(s);

            string anbauPosition = ETH_Get_MotorAnbauPosition;

            wizETH.cbx4.Items.Clear();
            int baugroesse = ETH_GetSizeETHxxx;
            var cmd = mdbETH.CreateCommand();
            cmd.CommandText = "select * from ETHORDER1 ORDER BY ID";
            try
            {
                var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    string rstr = r.GetString(r.GetOrdinal("REF"));
                    if (DB_Check04MxxA1_Option(baugroesse, anbauPosition, rstr))
                    {
                        wizETH.cbx4.Items.Add(rstr + " - " + DB_GetGuiStr(r));
                    }
                }
                r.Close();
            }
            catch
            {

            }

            cmd.Dispose();
            GUI_SelectItem(wizETH.cbx4, ETH_GetOrderPart(ETH_OrderCodeInput, 4));
        }
        /// <summary>
        /// Flanges come from ETHORDERK1A and are filtered by DB_Check05MotorFlansch, which uses the
        /// size and, for size 50, whether the position counts as inline.
        /// </summary>
        void DB_Select05_ETH_MotorFlansch()
        {
            if (ETHstate != enEthSelectorState.ETH_Motorflansch) return;

            GUI_HideSelector("11111000000");
            string s = DB_GetGuiStr(150);
            toolTip1.SetToolTip(wizETH.cbx5, s);
            errorProvider1.SetError(wizETH.cbx5, s);
            errorProvider1.SetError(wizETH.cbx4, "");
            GUI_ShowEthOrderStr(s);

            wizETH.cbx5.Items.Clear();

            var cmd = mdbETH.CreateCommand();
            cmd.CommandText = "select * from ETHORDERK1A ORDER BY ID";
            try
            {
                var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    int id = r.GetInt32(r.GetOrdinal("ID"));
                    string rstr = r.GetString(r.GetOrdinal("REF"));
                    if (DB_Check05MotorFlansch(rstr))
                    {
                        wizETH.cbx5.Items.Add(rstr + " - " + DB_GetGuiStr(r));
                    }
                }
                r.Close();
            }
            catch
            {

            }

            cmd.Dispose();
            GUI_SelectItem(wizETH.cbx5, ETH_GetOrderPart(ETH_OrderCodeInput, 5));
        }
        /// <summary>
        /// Mounting types come from ETHORDERF. DB_Check06MontageArt rejects the combinations that
        /// do not fit the position chosen in step 3.
        /// </summary>
        void DB_Select06_ETH_Montageart()
        {
            if (ETHstate != enEthSelectorState.ETH_Montageart) return;

            GUI_HideSelector("11111100000");
            string s = DB_GetGuiStr(160);
            toolTip1.SetToolTip(wizETH.cbx6, s);
            errorProvider1.SetError(wizETH.cbx6, s);
            errorProvider1.SetError(wizETH.cbx5, "");
            GUI_ShowEthOrderStr(s);

            wizETH.cbx6.Items.Clear();

            var cmd = mdbETH.CreateCommand();
            cmd.CommandText = "select * from ETHORDERF ORDER BY ID";
            try
            {
                var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    string rstr = r.GetString(r.GetOrdinal("REF"));
                    if (DB_Check06MontageArt(rstr))
                    {
                        wizETH.cbx6.Items.Add(rstr + " - " + DB_GetGuiStr(r));
                    }
                }
                r.Close();
            }
            catch
            {

            }

            cmd.Dispose();
            GUI_SelectItem(wizETH.cbx6, ETH_GetOrderPart(ETH_OrderCodeInput, 6));
        }


        /// <summary>
        /// Piston rod options come from ETHORDERM, filtered by the chosen position and by the size
        /// inside DB_Check07Kolbenstange.
        /// </summary>
        void DB_Select07_ETH_Kolbenstange()
        {
            if (ETHstate != enEthSelectorState.ETH_Kolbenstange) return;

            GUI_HideSelector("11111110000");
            string s = DB_GetGuiStr(170);
            toolTip1.SetToolTip(wizETH.cbx7, s);
            errorProvider1.SetError(wizETH.cbx7, s);
            errorProvider1.SetError(wizETH.cbx6, "");
            GUI_ShowEthOrderStr(s);

            string anbauPosition = ETH_Get_MotorAnbauPosition;
            wizETH.cbx7.Items.Clear();

            var cmd = mdbETH.CreateCommand();
            cmd.CommandText = "select * from ETHORDERM ORDER BY ID";
            try
            {
                var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    string rstr = r.GetString(r.GetOrdinal("REF"));
                    if (DB_Check07Kolbenstange(anbauPosition, rstr))
                    {
                        wizETH.cbx7.Items.Add(rstr + " - " + DB_GetGuiStr(r));
                    }
                }
                r.Close();
            }
            catch
            {

            }

            cmd.Dispose();
            GUI_SelectItem(wizETH.cbx7, ETH_GetOrderPart(ETH_OrderCodeInput, 7));
        }
        /// <summary>
        /// Every ETHORDERN row is offered unfiltered.
        /// </summary>
        void DB_Select08_ETH_NOption()
        {
            if (ETHstate != enEthSelectorState.ETH_NOption) return;

            GUI_HideSelector("11111111000");
            string s = DB_GetGuiStr(180);
            toolTip1.SetToolTip(wizETH.cbx8, s);
            errorProvider1.SetError(wizETH.cbx8, s);
            errorProvider1.SetError(wizETH.cbx7, "");
            GUI_ShowEthOrderStr(s);

            wizETH.cbx8.Items.Clear();

            var cmd = mdbETH.CreateCommand();
            cmd.CommandText = "select * from ETHORDERN ORDER BY ID";
            try
            {
                var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    string rstr = r.GetString(r.GetOrdinal("REF"));
                    wizETH.cbx8.Items.Add(rstr + " - " + DB_GetGuiStr(r));
                }
                r.Close();
            }
            catch
            {

            }

            cmd.Dispose();
            // When the stored code preselects nothing and exactly one row exists, that row is
            // taken automatically, which keeps the cascade moving to the hub step.
            if (!GUI_SelectItem(wizETH.cbx8, ETH_GetOrderPart(ETH_OrderCodeInput, 8)) && wizETH.cbx8.Items.Count == 1) wizETH.cbx8.SelectedIndex = 0;
        }
        /// <summary>
        /// Hub values come from ETHORDERHUB. DB_Check09Hub filters them by size and, as a side
        /// effect, sets the min and max stroke for the input dialog.
        /// </summary>
        void DB_Select09_ETH_HubInMM()
        {
            if (ETHstate != enEthSelectorState.ETH_HubinMM) return;

            GUI_HideSelector("11111111100");
            string s = DB_GetGuiStr(190);
            toolTip1.SetToolTip(wizETH.cbx9, s);
            errorProvider1.SetError(wizETH.cbx9, s);
            errorProvider1.SetError(wizETH.cbx8, "");
            GUI_ShowEthOrderStr(s);

            wizETH.cbx9.Items.Clear();

            var cmd = mdbETH.CreateCommand();
            cmd.CommandText = "select * from ETHORDERHUB ORDER BY ID";
            try
            {
                var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    string rstr = r.GetString(r.GetOrdinal("REF"));
                    if (DB_Check09Hub(ETH_GetSizeETHxxx, CVT_Str2Int(rstr, 0)))
                    {
                        wizETH.cbx9.Items.Add(rstr + " - " + DB_GetGuiStr(r));
                    }
                }
                r.Close();
            }
            catch
            {

            }

            cmd.Dispose();
            // If the stored hub part matches no fixed option and the stored stroke is above 55 mm,
            // the user-hub entry is chosen. For example, a stored stroke of 350 with no "0350"
            // option selects XXXX, and GUI_Initialize stops the dialog from opening during that
            // preselection.
            if (!GUI_SelectItem(wizETH.cbx9, ETH_GetOrderPart(ETH_OrderCodeInput, 9))) if (ETH_Hublaenge > 55) GUI_SelectItem(wizETH.cbx9, cUSERHUB);
        }
        /// <summary>
        /// Protection classes come from ETHORDERIP. DB_Check10IPOption filters them using the
        /// mounting type and piston rod at positions 14 and 15 of the rebuilt code.
        /// </summary>
        void DB_Select10_ETH_SchutzartIP()
        {
            if (ETHstate != enEthSelectorState.ETH_Schutzart) return;

            GUI_HideSelector("11111111110");
            string s = DB_GetGuiStr(200);
            toolTip1.SetToolTip(wizETH.cbx10, s);
            errorProvider1.SetError(wizETH.cbx10, s);
            errorProvider1.SetError(wizETH.cbx9, "");
            GUI_ShowEthOrderStr(s);

            wizETH.cbx10.Items.Clear();

            var cmd = mdbETH.CreateCommand();
            cmd.CommandText = "select * from ETHORDERIP ORDER BY ID";
            try
            {
                var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    string rstr = r.GetString(r.GetOrdinal("REF"));
                    if (DB_Check10IPOption(ETH_GetMontageArt, ETH_GetKolbenstange, rstr))
                    {
                        wizETH.cbx10.Items.Add(rstr + " - " + DB_GetGuiStr(r));
                    }
                }
                r.Close();
            }
            catch
            {

            }

            cmd.Dispose();
            GUI_SelectItem(wizETH.cbx10, ETH_GetOrderPart(ETH_OrderCodeInput, 10));
        }

        /// <summary>
        /// For sizes 80 and 100, positions B, D, F, H and K are refused. Every other size or
        /// position passes, including an unknown size of -1.
        /// </summary>
        bool DB_Check03MxxA_Option(
            int baugroesse,
            string a_option)
        {
            if (baugroesse == 80 || baugroesse == 100)
            {
                if (a_option == "B") return false;
                if (a_option == "D") return false;
                if (a_option == "F") return false;
                if (a_option == "H") return false;
                if (a_option == "K") return false;
            }

            return true;
        }

        /// <summary>
        /// Allows a flange code for the size taken from the built code. XXX is allowed for every
        /// size, and an unknown size allows only XXX. For size 50 the inline flag decides:
        /// positions A and B may use K1E and K1D, other positions K1F.
        /// </summary>
        bool DB_Check05MotorFlansch(string option)
        {
            int baugroesse = ETH_GetSizeETHxxx;

            if (option == "XXX") return true;       //No option

            if (baugroesse == 32)
            {
                if (option == "K1A") return true;   //IEC71 B14 TY63/80 Ym
                if (option == "K1B") return true;   //IEC71 B14 TY90/112 Ym
                if (option == "K1C") return true;   //IEC80 B14 TY100
                if (option == "P1A") return true;   //IEC63/71 B14 TY63/90 CPX Ym
                if (option == "P1G") return true;   //IEC 56C TY63x5
            }
            if (baugroesse == 50)
            {
                if (option == "K1B") return true;
                if (option == "K1C") return true;
                if (option == "P1A") return true;
                if (option == "P1G") return true;

                if (ETH_isInline)
                {
                    if (option == "K1E") return true;
                    if (option == "K1D") return true;
                }
                else
                {
                    if (option == "K1F") return true;
                }
            }
            if (baugroesse == 80)
            {
                if (option == "K1E") return true;
                if (option == "K1D") return true;
                if (option == "K1K") return true;
                if (option == "K1J") return true;

                if (option == "P1B") return true;
                if (option == "P1H") return true;
            }
            if (baugroesse == 100)
            {
                if (option == "K1H") return true;
                if (option == "K1K") return true;
                if (option == "K1J") return true;
                if (option == "K1L") return true;

                if (option == "P1C") return true;
                if (option == "P1D") return true;
            }

            return false;
        }

        /// <summary>
        /// Mounting types B, C, E, H and N are refused for positions A and B, and type D is refused
        /// for positions E, F, J and K. Anything else passes.
        /// </summary>
        bool DB_Check06MontageArt(string MontageArt)
        {
            string anbauPosition = ETH_Get_MotorAnbauPosition;

            if (MontageArt == "B" || MontageArt == "C" || MontageArt == "E" || MontageArt == "H" || MontageArt == "N")
            {   //ISO Kolben
                if (anbauPosition == "A") return false;    //Nur für direkt ohne Kolbenstange
                if (anbauPosition == "B") return false;
            }

            if (MontageArt == "D")
            {   //Z-Tandemkolben
                if (anbauPosition == "E") return false;    //Nur für Tandem mit prodoppelter Kolbenstange
                if (anbauPosition == "F") return false;
                if (anbauPosition == "J") return false;
                if (anbauPosition == "K") return false;
            }

            return true;
        }

        /// <summary>
        /// Rod R is refused for positions E, F, J and K. For size 100, rods C, R and T are refused
        /// for every position.
        /// </summary>
        bool DB_Check07Kolbenstange(string MotorAnbauPosition, string Kolbenstange)
        {
            if (Kolbenstange == "R")
            {   //ISO Kolbenstange
                if (MotorAnbauPosition == "E") return false;    //Nicht für Tandem
                if (MotorAnbauPosition == "F") return false;
                if (MotorAnbauPosition == "J") return false;
                if (MotorAnbauPosition == "K") return false;
            }

            int baugroesse = ETH_GetSizeETHxxx;
            if (baugroesse == 100)
            {
                if (Kolbenstange == "C") return false;   //100 ist nur bis ISO63-RU Standard
                if (Kolbenstange == "R") return false;
                if (Kolbenstange == "T") return false;
            }

            return true;
        }

        /// <summary>
        /// Size 32 allows option 1 for positions A, B, C, D, G, H, J and K, options 2 and 4 for A,
        /// C, E, G and J, and options 3 and 5 for B, D, F, H and K. Size 50 swaps the two pairs, so
        /// position E there allows only 3 and 5. Sizes 80 and 100 allow 1 for A, C, G and J, and
        /// any other option for A, C, E, G and J. Other sizes allow nothing.
        /// </summary>
        bool DB_Check04MxxA1_Option(
                int baugroesse,
                string position,
                string option)
        {
            if (baugroesse == 32)                   //ETH032xM05/M10/M16:
            {
                if (option == "1")
                {
                    if (position == "A" || position == "B" || position == "C" || position == "D" || position == "G" || position == "H" || position == "J" || position == "K") return true;
                }
                if (option == "2" || option == "4")
                {
                    if (position == "A" || position == "C" || position == "E" || position == "G" || position == "J") return true;
                }
                if (option == "3" || option == "5")
                {
                    if (position == "B" || position == "D" || position == "F" || position == "H" || position == "K") return true;
                }
            }

            if (baugroesse == 50)                   //ETH050xM05/M10/M20:
            {
                if (option == "1")
                {
                    if (position == "A" || position == "B" || position == "C" || position == "D" || position == "G" || position == "H" || position == "J" || position == "K") return true;
                }
                if (option == "3" || option == "5")
                {
                    if (position == "A" || position == "C" || position == "E" || position == "G" || position == "J") return true;
                }
                if (option == "2" || option == "4")
                {
                    if (position == "B" || position == "D" || position == "F" || position == "H" || position == "K") return true;
                }
            }

            if (baugroesse == 80)
            {                   //ETH080xM10/M20/M32:
                if (option == "1")
                {
                    if (position == "A" || position == "C" || position == "G" || position == "J") return true;
                }
                else
                {
                    if (position == "A" || position == "C" || position == "E" || position == "G" || position == "J") return true;
                }
            }
            if (baugroesse == 100)
            {                   //ETH100xM10/M20:
                if (option == "1")
                {
                    if (position == "A" || position == "C" || position == "G" || position == "J") return true;
                }
                else
                {
                    if (position == "A" || position == "C" || position == "E" || position == "G" || position == "J") return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns whether a listed stroke is offered for the size, and sets ETH_MinHublaenge and
        /// ETH_MaxHublaenge for that size on every call. 0 is accepted for every known size, which
        /// admits the user-hub row. An unknown size returns false and leaves the bounds as they
        /// were.
        /// </summary>
        bool DB_Check09Hub(int ETHxxx, int HUBmm)
        {
            if (ETHxxx == 32)
            {
                ETH_MinHublaenge = 50;
                ETH_MaxHublaenge = 1000;
                switch (HUBmm)
                {
                    case 0:
                    case 50:
                    case 100:
                    case 150:
                    case 200:
                    case 300:
                    case 1000: return true;
                }
            }
            if (ETHxxx == 50)
            {
                ETH_MinHublaenge = 50;
                ETH_MaxHublaenge = 1200;
                switch (HUBmm)
                {
                    case 0:
                    case 50:
                    case 100:
                    case 150:
                    case 200:
                    case 300:
                    case 1200: return true;
                }
            }
            if (ETHxxx == 80)
            {
                ETH_MinHublaenge = 100;
                ETH_MaxHublaenge = 1600;
                switch (HUBmm)
                {
                    case 0:
                    case 100:
                    case 150:
                    case 200:
                    case 300:
                    case 400:
                    case 600:
                    case 1600: return true;
                }
            }
            if (ETHxxx == 100)
            {
                ETH_MinHublaenge = 100;
                ETH_MaxHublaenge = 2000;
                switch (HUBmm)
                {
                    case 0:
                    case 100:
                    case 150:
                    case 200:
                    case 300:
                    case 400:
                    case 600:
                    case 1000:
                    case 1600: return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Option A passes always. B is refused for rods L and R. C is refused for mounting types
        /// B, J and N and for rod R. Any other letter passes.
        /// </summary>
        bool DB_Check10IPOption(
                string montageart,
                string kolbenstange,
                string ip)
        {
            if (ip == "A") return true; //all types 

            if (ip == "B")
            {   //IP65 Option
                if (kolbenstange == "L") return false;
                if (kolbenstange == "R") return false;
            }
            if (ip == "C")
            {   //IP67 Option
                if (montageart == "B") return false;
                if (montageart == "J") return false;
                if (montageart == "N") return false;
                if (kolbenstange == "R") return false;
            }

            return true;
        }
        #endregion

        #region OrderCode, Registry ITF
        /// <summary>
        /// Maps the localized text in cbxGEARTYPE back to its REF by matching the GUI-language
        /// column, and loads that type's ratio list too. No selection sets -1. A missing row or a
        /// failed query leaves GEAR_TypeID and GEAR_RatioRange as they were.
        /// </summary>
        int DB_GetGearTypeID()
        {
            if (wizGEAR.cbxGEARTYPE.SelectedItem == null) { GEAR_TypeID = -1; return GEAR_TypeID; }
            GEAR_Type = wizGEAR.cbxGEARTYPE.SelectedItem.ToString();
            var cmd = mdbETH.CreateCommand();
            cmd.CommandText = "select * from GEARTYPE WHERE " + GUILanguage + " = ?";
            cmd.Parameters.AddWithValue("?", GEAR_Type);
            try
            {
                var r = cmd.ExecuteReader();
                if (r.Read())
                {
                    GEAR_TypeID = r.GetInt32(r.GetOrdinal("REF"));
                    GEAR_RatioRange = r.GetString(r.GetOrdinal("GEAR_I"));
                }
            }
            catch
            {

            }
            cmd.Dispose();
            return GEAR_TypeID;
        }

        string DB_GetGearType(int gearTypeID)
        {
            string s = string.Empty;
            var cmd = mdbETH.CreateCommand();
            cmd.CommandText = "select * from GEARTYPE WHERE REF = " + gearTypeID.ToString();
            try
            {
                var r = cmd.ExecuteReader();
                if (r.Read())
                {
                    s = r.GetString(r.GetOrdinal(GUILanguage));
                }
            }
            catch
            {

            }
            cmd.Dispose();
            return s;
        }

        /// <summary>
        /// Looks up the default gear type text for the flange, part 5 of the built code, in
        /// ETH_GEAR. With no match it returns empty, and GUI_SelectItem then selects nothing.
        /// </summary>
        string DB_GetGearfromETH()
        {
            var cmd = mdbETH.CreateCommand();
            cmd.CommandText = "select * from ETH_GEAR WHERE ETH_OPT5 = ?";
            cmd.Parameters.AddWithValue("?", ETH_GetOrderPart(ETH_OrderCode, 5));
            string s = string.Empty;
            try
            {
                var r = cmd.ExecuteReader();
                if (r.Read())
                {
                    s = r.GetString(r.GetOrdinal("GEAR_TYPE"));
                }
                r.Close();
            }
            catch
            {
                //none
            }

            cmd.Dispose();

            return s;
        }

        /// <summary>
        /// Reads the input from the per-process ETH subkey. A missing key, a missing ETHCode or a
        /// non-numeric ETHHub ends the first block, leaving an empty input code and hub 0, so the
        /// cascade stops at step 1 for the user. A missing key also resets the gear values to ratio
        /// 1, no type text and ID -1. ETH_OrderCode is seeded from the input so size and position
        /// reads work before the first rebuild.
        /// </summary>
        void ITF_GetValuesFromRegistry()
        {
            GUI_Initialize = true;
            RK_Seldelio = @"Software\Seldelio Fennotor GmbH\EMD COMMON\PrcID\" + c3mgrPRCID.ToString() + @"\ETH";
            ETHstate = enEthSelectorState.Empty;
            ETH_OrderCodeFromInterface = string.Empty;
            RegistryKey key = Registry.CurrentUser.OpenSubKey(RK_Seldelio);
            try
            {
                ETH_OrderCodeFromInterface = key.GetValue("ETHCode").ToString();
                ETH_OrderCodeInput = ETH_OrderCodeFromInterface;
                ETH_Hublaenge = int.Parse(key.GetValue("ETHHub", "0").ToString());
                ETHstate = enEthSelectorState.Empty;
            }
            catch
            {
                ETH_OrderCodeInput = "";
                ETH_Hublaenge = 0;
            }
            try
            {
                GEAR_Ratio = int.Parse(key.GetValue("GearRatio", "1").ToString());
                GEAR_Type = key.GetValue("GearType", "").ToString();
                GEAR_TypeID = int.Parse(key.GetValue("GearTypeID", "-1").ToString());
                // Customer speed and inertia go straight into the wizGEAR text boxes through the
                // property setters; other gear types take these values from the database when
                // writing.
                if (GEAR_IsCustomer())
                {
                    try
                    {
                        GEAR_UserMaxSpeed = int.Parse(key.GetValue("GearMaxSpeed", "0").ToString());
                        GEAR_UserInertia = int.Parse(key.GetValue("GearInertia", "0").ToString());
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                GEAR_Ratio = 1;
                GEAR_Type = "";
                GEAR_TypeID = -1;
            }
            if (key != null) key.Close();
            ETH_OrderCode = ETH_OrderCodeInput;
        }

        /// <summary>
        /// Marks the exchange as cancelled by setting Values only; every other value under the key
        /// keeps its earlier content. CreateSubKey creates the key when it is missing.
        /// </summary>
        void ITF_CancelValuesToRegistry()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(RK_Seldelio);
                if (key != null)
                {
                    key.SetValue("Values", "cancelled");
                    key.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the result set, with Values set to VALID. ETH_INFO1 to ETH_INFO8 hold the full
        /// display texts of cbx3 to cbx10, and ETHParallel is 0 for the inline positions A and B.
        /// Customer gears write their typed speed and inertia; other types take them from the GEAR
        /// table. Any exception stops the remaining writes without a message.
        /// </summary>
        void ITF_SetValuesToRegistry()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(RK_Seldelio);
                if (key != null)
                {
                    key.SetValue("Caption", this.Text);
                    key.SetValue("Values", "VALID");
                    key.SetValue("VERSIONID", "1");
                    key.SetValue("ETHCode", ETH_OrderCode);
                    key.SetValue("ETHHub", ETH_Hublaenge.ToString());
                    key.SetValue("ETHTypID", ETH_TypeID.ToString());
                    key.SetValue("ETH_INFO1", GUI_GetSelectedText(wizETH.cbx3));
                    key.SetValue("ETH_INFO2", GUI_GetSelectedText(wizETH.cbx4));
                    key.SetValue("ETH_INFO3", GUI_GetSelectedText(wizETH.cbx5));
                    key.SetValue("ETH_INFO4", GUI_GetSelectedText(wizETH.cbx6));
                    key.SetValue("ETH_INFO5", GUI_GetSelectedText(wizETH.cbx7));
                    key.SetValue("ETH_INFO6", GUI_GetSelectedText(wizETH.cbx8));
                    key.SetValue("ETH_INFO7", GUI_GetSelectedText(wizETH.cbx9));
                    key.SetValue("ETH_INFO8", GUI_GetSelectedText(wizETH.cbx10));
                    if (ETH_isInline)
                        key.SetValue("ETHParallel", "0");
                    else
                        key.SetValue("ETHParallel", "1");

                    INT_DB_SetETHData(key);

                    key.SetValue("GearTypeID", GEAR_TypeID.ToString());
                    key.SetValue("GearType", GEAR_Type);
                    key.SetValue("GearRatio", GEAR_Ratio.ToString());
                    if (GEAR_IsCustomer())
                    {
                        key.SetValue("GearMaxSpeed", GEAR_UserMaxSpeed.ToString());
                        key.SetValue("GearInertia", GEAR_UserInertia.ToString());
                    }
                    else
                    {
                        INT_DB_SetGEARData(key);
                    }
                    key.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns an Int32 column as text. A missing column, DBNull or a non-integer column type
        /// all give the default.
        /// </summary>
        string INT_DB_Read(OleDbDataReader r, string columname, string defaultvalue)
        {
            string s;
            try
            {
                s = r.GetInt32(r.GetOrdinal(columname)).ToString();
            }
            catch
            {
                s = defaultvalue;
            }
            return s;
        }

        /// <summary>
        /// Copies the ETHTYP row whose ID is ETH_TypeID; a code starting ETH050M10 looks up 5010.
        /// The inline and parallel variants read columns ending in INL or PAR, and inline writes 0
        /// for the three torque values. When no row matches, none of these values are written.
        /// </summary>
        void INT_DB_SetETHData(RegistryKey key)
        {
            var cmd = mdbETH.CreateCommand();
            var s = new StringBuilder();
            s.AppendFormat("select * from ETHTYP WHERE ID = {0}", ETH_TypeID);
            cmd.CommandText = s.ToString();

            try
            {
                var r = cmd.ExecuteReader();
                if (r.Read())
                {
                    key.SetValue("ETHLeadScrew", INT_DB_Read(r, "LEADSCREW", "0"));
                    key.SetValue("ETHMaxSpeed", INT_DB_Read(r, "MAXSPEED", "0"));
                    key.SetValue("ETHMaxAcc", INT_DB_Read(r, "MAXACC", "0"));
                    key.SetValue("ETHSpindleDia", INT_DB_Read(r, "SPINDLEDIA", "0"));
                    key.SetValue("ETHThreadDia", INT_DB_Read(r, "THREADDIA", "0"));
                    key.SetValue("ETHLX", INT_DB_Read(r, "LX", "0"));
                    key.SetValue("ETHWeight", INT_DB_Read(r, "WEIGHT", "0"));
                    key.SetValue("ETHFK", INT_DB_Read(r, "FK", "0"));

                    if (ETH_isInline)
                    {
                        key.SetValue("ETHAccuracy", INT_DB_Read(r, "ACCURACYINL", "0"));
                        key.SetValue("ETHEfficiency", INT_DB_Read(r, "EFFICIENCYINL", "0"));
                        key.SetValue("ETHINERTIA0", INT_DB_Read(r, "INERTIA0INL", "0"));
                        key.SetValue("ETHFORCEFACTOR", INT_DB_Read(r, "FORCEFACTORINL", "0"));
                        key.SetValue("ETHTORQUE100", "0");
                        key.SetValue("ETHTORQUE300", "0");
                        key.SetValue("ETHTORQUE3XX", "0");
                    }
                    else
                    {
                        key.SetValue("ETHAccuracy", INT_DB_Read(r, "ACCURACYPAR", "0"));
                        key.SetValue("ETHEfficiency", INT_DB_Read(r, "EFFICIENCYPAR", "0"));
                        key.SetValue("ETHINERTIA0", INT_DB_Read(r, "INERTIA0PAR", "0"));
                        key.SetValue("ETHFORCEFACTOR", INT_DB_Read(r, "FORCEFACTORPAR", "0"));
                        key.SetValue("ETHTORQUE100", INT_DB_Read(r, "TORQUE100PAR", "0"));
                        key.SetValue("ETHTORQUE300", INT_DB_Read(r, "TORQUE300PAR", "0"));
                        key.SetValue("ETHTORQUE3XX", INT_DB_Read(r, "TORQUE3XXPAR", "0"));
                    }
                    key.SetValue("ETHINERTIAPERMETER", INT_DB_Read(r, "INERTIAPERMETER", "0"));
                    key.SetValue("ETHEQUIDYNTRUSTFORCE", INT_DB_Read(r, "EQUIDYNTRUSTFORCE", "0"));
                    key.SetValue("ETHSTROKEMIN", INT_DB_Read(r, "STROKEMIN", "0"));
                    key.SetValue("ETHSTROKEMAX", INT_DB_Read(r, "STROKEMAX", "0"));
                }
                r.Close();
            }
            catch
            {
            }
            cmd.Dispose();
        }

        /// <summary>
        /// IDs below 1 (no gear, or -1) write zero speed and inertia. GEARRATIO holds the ratio
        /// framed by semicolons, so ratio 5 is matched as ';5;'. When no row matches, nothing is
        /// written; defaults 1000 and 1 apply only to unreadable columns.
        /// </summary>
        void INT_DB_SetGEARData(RegistryKey key)
        {
            if (GEAR_TypeID < 1)
            {
                key.SetValue("GearMaxSpeed", "0");
                key.SetValue("GearInertia", "0");
                return;
            }
            var cmd = mdbETH.CreateCommand();
            var s = new StringBuilder();
            s.AppendFormat("select * from GEAR WHERE REF = {0} AND GEARRATIO = ';{1};'", GEAR_TypeID, GEAR_Ratio.ToString());
            cmd.CommandText = s.ToString();

            try
            {
                var r = cmd.ExecuteReader();
                if (r.Read())
                {
                    key.SetValue("GearMaxSpeed", INT_DB_Read(r, "MAXSPEED", "1000"));
                    key.SetValue("GearInertia", INT_DB_Read(r, "INERTIA", "1"));
                }
                r.Close();
            }
            catch
            {
            }
            cmd.Dispose();
        }

        #endregion

        #region GUI Functions
        /// <summary>
        /// Sets the localized title plus the assembly version, and the button and group box texts.
        /// Refresh mode marks the title and disables the form, so the user cannot interfere before
        /// the second tick closes it.
        /// </summary>
        void GUI_SetDefaultControlText()
        {
            Text = DB_GetGuiStr(10) + " v" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (RefreshValues)
            {
                Text = Text + "  >>REFRESH VALUES<<";
                this.Enabled = false;
            }

            btnCancel.Text = DB_GetGuiStr(1);
            btnBack.Text = DB_GetGuiStr(2);
            btnNext.Text = DB_GetGuiStr(3);

            wizGEAR.gbxRatio.Text = DB_GetGuiStr(310);
            wizGEAR.gbxInertia.Text = DB_GetGuiStr(330);
            wizGEAR.gbxMaxSpeed.Text = DB_GetGuiStr(340);


        }

        /// <summary>
        /// Hidden combos give an empty part, which is how the steps beyond the current one drop out
        /// of the built code.
        /// </summary>
        string GUI_GetOrderCodepart(ComboBox cbx)
        {
            if (cbx == null) return "";
            if (cbx.Visible)
            {
                return ETH_GetOption(cbx.SelectedItem);
            }
            return "";
        }

        /// <summary>
        /// Full item text, code and localized label, used for the ETH_INFO registry values.
        /// </summary>
        string GUI_GetSelectedText(ComboBox cbx)
        {
            if (cbx == null) return "";
            if (cbx.SelectedItem == null) return "";
            return cbx.SelectedItem.ToString();
        }


        /// <summary>
        /// Concatenates the parts in fixed order. Part 9 comes from ETH_GetHublaengeSTR rather than
        /// cbx9, so a user stroke appears as four digits and not as XXXX. Complete lengths are
        /// 6+3+1+1+3+1+1+1+4+1 = 22, matching the offsets in ETH_GetOrderPart.
        /// </summary>
        string ETH_BuildOrderCode()
        {
            ETH_OrderCode = GUI_GetOrderCodepart(wizETH.cbx1);      //ETH Baugröße
            ETH_OrderCode += GUI_GetOrderCodepart(wizETH.cbx2);     //Spindelsteigung
            ETH_OrderCode += GUI_GetOrderCodepart(wizETH.cbx3);     //MotorAnbauPosition
            ETH_OrderCode += GUI_GetOrderCodepart(wizETH.cbx4);     //Optionnachschmierung
            ETH_OrderCode += GUI_GetOrderCodepart(wizETH.cbx5);     //Motorflansch
            ETH_OrderCode += GUI_GetOrderCodepart(wizETH.cbx6);     //Montageart
            ETH_OrderCode += GUI_GetOrderCodepart(wizETH.cbx7);     //Kolbenstange
            ETH_OrderCode += GUI_GetOrderCodepart(wizETH.cbx8);     //N-Option
            ETH_OrderCode += ETH_GetHublaengeSTR();                //Standardhub mm
            ETH_OrderCode += GUI_GetOrderCodepart(wizETH.cbx10);    //IP-Schutz

            // The startup phase ends once the rebuilt code is as long as the code from the
            // registry; from then on, choosing the user hub opens the dialog.
            if (ETH_OrderCode.Length >= ETH_OrderCodeFromInterface.Length && GUI_Initialize)
            {
                GUI_Initialize = false;
            }
            // Only a complete code replaces the preselection source. Going back and changing an
            // early step therefore keeps the stored later parts, and they are preselected again
            // when still allowed.
            if (ETH_OrderCode.Length >= 22)
                ETH_OrderCodeInput = ETH_OrderCode;
            return ETH_OrderCode;
        }

        /// <summary>
        /// Rebuilds ETH_OrderCode as a side effect. Selectors call it before filtering so the
        /// checks see the choices made so far.
        /// </summary>
        void GUI_ShowEthOrderStr(string s)
        {
            lblStatus.Text = ETH_BuildOrderCode() + " <" + s + ">";
            lblStatus.BackColor = SeldelioOrange;
        }

        /// <summary>
        /// At the final step the status shows the finished code in green and the last error marker
        /// is cleared; any other state leaves the status untouched.
        /// </summary>
        bool GUI_ETH_isConfigured()
        {
            if (ETHstate == enEthSelectorState.ETH_Configurated)
            {
                lblStatus.Text = ETH_BuildOrderCode();
                lblStatus.BackColor = Color.LightGreen;
                errorProvider1.SetError(wizETH.cbx10, "");
                return true;
            }

            return false;
        }

        void GUI_ShowGearOrderStr(string s)
        {
            lblStatus.Text = ETH_BuildOrderCode() + " <" + s + ">";
            lblStatus.BackColor = SeldelioOrange;
        }

        /// <summary>
        /// Character i of the mask sets the visibility of cbx(i+1). A shorter mask throws once its
        /// characters run out, and the catch leaves the remaining combos as they were.
        /// </summary>
        void GUI_HideSelector(string mask)
        {
            try
            {
                wizETH.cbx1.Visible = (mask[0] == '1');
                wizETH.cbx2.Visible = (mask[1] == '1');
                wizETH.cbx3.Visible = (mask[2] == '1');
                wizETH.cbx4.Visible = (mask[3] == '1');
                wizETH.cbx5.Visible = (mask[4] == '1');
                wizETH.cbx6.Visible = (mask[5] == '1');
                wizETH.cbx7.Visible = (mask[6] == '1');
                wizETH.cbx8.Visible = (mask[7] == '1');
                wizETH.cbx9.Visible = (mask[8] == '1');
                wizETH.cbx10.Visible = (mask[9] == '1');
                wizETH.cbx11.Visible = (mask[10] == '1');
            }
            catch { }
        }

        void GUI_InputHub()
        {
            ETH_Hublaenge = GUI_SelectHubFromUser(ETH_Hublaenge);
        }

        /// <summary>
        /// Fills gear types in REF order, filtered by the flange, part 5 of the built code. K1
        /// flanges keep IDs up to 1000. Each listed P1 flange keeps IDs up to 1000 plus one ID of
        /// its own. Any other flange, such as XXX, keeps all. The stored GEAR_TypeID is
        /// preselected, and the final GEAR_DoStatemachine call does nothing while the ETH page is
        /// shown.
        /// </summary>
        void GUI_InitGearTypeList()
        {
            string flange = ETH_GetOrderPart(5);
            wizGEAR.cbxGEARTYPE.Items.Clear();
            var cmd = mdbETH.CreateCommand();
            cmd.CommandText = "select * from GEARTYPE ORDER BY REF";
            try
            {
                var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    int id = r.GetInt32(r.GetOrdinal("REF"));

                    bool isUsed = true;

                    if (flange.StartsWith("K1"))
                    {
                        if (id > 1000) isUsed = false;
                    }
                    if (flange.StartsWith("P1A"))
                    {
                        if (id > 1000 && id != 2060) isUsed = false;
                    }
                    if (flange.StartsWith("P1B"))
                    {
                        if (id > 1000 && id != 2090) isUsed = false;
                    }
                    if (flange.StartsWith("P1G"))
                    {
                        if (id > 1000 && id != 1003) isUsed = false;
                    }
                    if (flange.StartsWith("P1H"))
                    {
                        if (id > 1000 && id != 1004) isUsed = false;
                    }
                    if (flange.StartsWith("P1C"))
                    {
                        if (id > 1000 && id != 2115) isUsed = false;
                    }
                    if (flange.StartsWith("P1D"))
                    {
                        if (id > 1000 && id != 2142) isUsed = false;
                    }

                    if (isUsed)
                    {
                        int index = wizGEAR.cbxGEARTYPE.Items.Add(DB_GetGuiStr(r));
                        if (GEAR_TypeID == id)
                        {
                            wizGEAR.cbxGEARTYPE.SelectedItem = wizGEAR.cbxGEARTYPE.Items[index];
                        }
                    }
                }
                r.Close();
            }
            catch
            { }
            cmd.Dispose();
            GEAR_DoStatemachine();
        }

        /// <summary>
        /// Called at startup and each time Next leaves the ETH page, so the type list follows a
        /// changed flange.
        /// </summary>
        void GUI_InitGearPanel()
        {
            GUI_InitGearTypeList();
            wizGEAR.cbxGEARTYPE.SelectedIndexChanged += GEAR_TypeSelected;
            wizGEAR.cbxRatio.SelectedIndexChanged += GEAR_RatioSelected;
            wizGEAR.edtRatio.TextChanged += GEAR_UserSelected;
            wizGEAR.edtInertia.TextChanged += GEAR_UserSelected;
            wizGEAR.edtMaxSpeed.TextChanged += GEAR_UserSelected;
        }

        /// <summary>
        /// Backed by the text box. Text that is not an integer reads as 0.
        /// </summary>
        int GEAR_UserMaxSpeed
        {
            get
            {
                return CVT_Str2Int(wizGEAR.edtMaxSpeed.Text, 0);
            }
            set
            {
                wizGEAR.edtMaxSpeed.Text = value.ToString();
            }
        }

        /// <summary>
        /// Like GEAR_UserMaxSpeed, this is backed by its text box and reads non-integer text as 0.
        /// </summary>
        int GEAR_UserInertia
        {
            get
            {
                return CVT_Str2Int(wizGEAR.edtInertia.Text, 0);
            }
            set
            {
                wizGEAR.edtInertia.Text = value.ToString();
            }
        }

        /// <summary>
        /// No selection fails. No gear passes with ratio 1. A customer gear needs a typed ratio of
        /// at least 1 and non-negative speed and inertia; text that is not an integer counts as 0
        /// there. A listed gear needs a ratio of at least 3. IDs from 2 to 1000 and -1 fail.
        /// </summary>
        bool GEAR_ConfigurationOK()
        {
            if (wizGEAR.cbxGEARTYPE.SelectedItem == null) return false;

            //short cut no gear
            if (GEAR_TypeID == 0)
            {
                GEAR_Ratio = 1;
                return true;
            }

            if (GEAR_TypeID == 1)   //customer specific
            {
                GEAR_GetRatioValues();
                if (GEAR_Ratio < 1) return false;
                if (GEAR_UserMaxSpeed < 0) return false;
                if (GEAR_UserInertia < 0) return false;
                return true;
            }

            if (GEAR_TypeID > 1000) //industry        ToothBeltGear
            {
                GEAR_GetRatioValues();
                if (GEAR_Ratio < 3) return false;
                return true;
            }

            return false;
        }

        bool GEAR_IsCustomer()
        {
            return (GEAR_TypeID == 1);
        }

        /// <summary>
        /// Resolves the newly selected type's ID and ratio list, then redraws the gear page.
        /// </summary>
        void GEAR_TypeSelected(object sender, EventArgs e)
        {
            GEAR_TypeID = DB_GetGearTypeID();
            GEAR_DoStatemachine();
        }

        /// <summary>
        /// A customer type reads the typed ratio, and a listed type reads the combo text. A failed
        /// parse leaves 0, since TryParse writes 0 to its out value. Other types keep -1.
        /// </summary>
        void GEAR_GetRatioValues()
        {
            GEAR_Ratio = -1;
            if (GEAR_TypeID == 1)
            {
                int.TryParse(wizGEAR.edtRatio.Text, out GEAR_Ratio);
            }
            if (GEAR_TypeID > 1000)
            {
                int.TryParse(wizGEAR.cbxRatio.Text, out GEAR_Ratio);
            }
        }

        /// <summary>
        /// Ratio, inertia or speed text changed: only the buttons and status line are re-evaluated,
        /// without redrawing the page.
        /// </summary>
        void GEAR_UserSelected(object sender, EventArgs e)
        {
            GEAR_GetRatioValues();
            GUI_SelectWizardButtons();
        }

        /// <summary>
        /// A picked ratio redraws the page so the status and buttons follow it.
        /// </summary>
        void GEAR_RatioSelected(object sender, EventArgs e)
        {
            GEAR_GetRatioValues();
            GEAR_DoStatemachine();
        }


        void GEAR_UserInput(object sender, EventArgs e)
        {
            GUI_SelectWizardButtons();
        }

        /// <summary>
        /// Redraws the gear page from the selection. With no selection, it restores a stored
        /// no-gear or customer type by selecting item 0 or 1. With a type selected, it shows either
        /// the typed-ratio box with inertia and speed, or the ratio list, then updates the status
        /// and buttons. It returns at once while the ETH page is shown.
        /// </summary>
        void GEAR_DoStatemachine()
        {
            // Selecting items here raises GEAR_TypeSelected and GEAR_RatioSelected. This flag
            // makes those nested calls return, so the redraw does not recurse; every exit path
            // below must clear it.
            if (IsInGearStateMachine) return;
            if (WIZ_IS_ETH) return;

            IsInGearStateMachine = true;

            wizGEAR.cbxGEARTYPE.Visible = true;
            wizGEAR.gbxRatio.Visible = false;
            wizGEAR.gbxInertia.Visible = false;
            wizGEAR.gbxMaxSpeed.Visible = false;

            //no gear type selected => 1. Step
            if (wizGEAR.cbxGEARTYPE.SelectedItem == null)
            {
                //short cut not in edit mode and not selected
                if (GEAR_TypeID == 0)
                {
                    // The nested GEAR_TypeSelected raised here still sets GEAR_TypeID from the new
                    // selection, but its state machine call stops at the guard.
                    wizGEAR.cbxGEARTYPE.SelectedItem = wizGEAR.cbxGEARTYPE.Items[0];   //"No Gear"
                    IsInGearStateMachine = false;
                    return;
                }

                if (GEAR_IsCustomer())
                {
                    wizGEAR.edtRatio.Text = GEAR_Ratio.ToString();
                    wizGEAR.edtRatio.Enabled = true;
                    // Writing the property values back normalizes the boxes; text that is not an
                    // integer becomes "0".
                    wizGEAR.edtInertia.Text = GEAR_UserInertia.ToString();
                    wizGEAR.edtMaxSpeed.Text = GEAR_UserMaxSpeed.ToString();
                    wizGEAR.cbxGEARTYPE.SelectedItem = wizGEAR.cbxGEARTYPE.Items[1];    //"Customer"

                    GUI_SelectWizardButtons();
                    IsInGearStateMachine = false;
                    return;
                }

                IsInGearStateMachine = false;
                return;
            }


            //gear type at ETHRegister to selection ... cbxGEARTYPE sets the GEAR_TypeID 
            if (GEAR_TypeID < 0)
            {
                // A type is shown but its ID is unknown, so the flange's default gear from
                // ETH_GEAR is selected and its ID looked up.
                GUI_SelectItem(wizGEAR.cbxGEARTYPE, DB_GetGearfromETH());
                GEAR_TypeID = DB_GetGearTypeID();
            }


            // No gear needs no ratio, inertia or speed input, so the group boxes stay hidden.
            if (GEAR_TypeID == 0)
            {   //no gear letz go outside state machine
                GUI_SelectWizardButtons();
                IsInGearStateMachine = false;
                return;
            }

            wizGEAR.gbxRatio.Visible = true;
            if (GEAR_IsCustomer())
            {
                wizGEAR.edtRatio.Visible = true;
                wizGEAR.cbxRatio.Visible = false;

                wizGEAR.gbxInertia.Visible = true;
                wizGEAR.gbxMaxSpeed.Visible = true;
                if (wizGEAR.edtRatio.Text.Length < 1)
                {
                    wizGEAR.edtRatio.Text = GEAR_Ratio.ToString();
                }
            }
            else
            {
                wizGEAR.edtRatio.Visible = false;
                wizGEAR.cbxRatio.Visible = true;

                // For example, "3;5;10;" loses its trailing ';' and gives the items 3, 5 and 10. A
                // stored ratio missing from the list gives index -1, meaning no selection.
                if (GEAR_RatioRange != null)
                {
                    if (GEAR_RatioRange.EndsWith(";"))
                    {
                        GEAR_RatioRange = GEAR_RatioRange.Remove(GEAR_RatioRange.Length - 1);
                    }
                    wizGEAR.cbxRatio.Items.Clear();
                    wizGEAR.cbxRatio.Items.AddRange(GEAR_RatioRange.Split(';'));
                    wizGEAR.cbxRatio.SelectedIndex = wizGEAR.cbxRatio.Items.IndexOf(GEAR_Ratio.ToString());
                }
            }

            // A valid gear shows the green "configuration ok" text in the status line.
            if (GEAR_ConfigurationOK())
            {
                lblStatus.BackColor = Color.LightGreen;
                lblStatus.Text = DB_GetGuiStr(320);
                GUI_SelectWizardButtons();
                IsInGearStateMachine = false;
                return;
            }
            GUI_SelectWizardButtons();
            IsInGearStateMachine = false;
        }
        #endregion

        /// <summary>
        /// Sets the step and runs the selector chain; only the selector for the new step acts. Its
        /// preselection raises the next combo's event and re-enters this method, so by the time the
        /// outer call continues, ETHstate holds the deepest step reached. The selector for that
        /// step may therefore run again from the outer frames.
        /// </summary>
        void ETH_DoStatemachine(enEthSelectorState newState)
        {
            ETHstate = newState;
            DB_Select01_ETH_Baugröße();
            DB_Select02_ETH_SpindelsteigungMxx();
            DB_Select03_ETH_MotorAnbauPosition();
            DB_Select04_ETH_Optionnachschmierung();
            DB_Select05_ETH_MotorFlansch();
            DB_Select06_ETH_Montageart();
            DB_Select07_ETH_Kolbenstange();
            DB_Select08_ETH_NOption();
            DB_Select09_ETH_HubInMM();
            DB_Select10_ETH_SchutzartIP();
            // After the selectors, the status turns green if the final step was reached, and the
            // buttons follow the state.
            GUI_ETH_isConfigured();
            GUI_SelectWizardButtons();
        }

        /// <summary>
        /// The cancel marker is written here, and FormClosing writes it again because
        /// ValuesAreValid stays false.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ITF_CancelValuesToRegistry();
            Close();
        }

        /// <summary>
        /// Each combo handler moves to the step after its combo, but only while the ETH page is the
        /// current page.
        /// </summary>
        void cbx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WIZ_IS_ETH)
                ETH_DoStatemachine(enEthSelectorState.ETH_Spindelsteigung);
        }

        private void cbx2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WIZ_IS_ETH)
                ETH_DoStatemachine(enEthSelectorState.ETH_MotoranbauPosition);
        }

        private void cbx3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WIZ_IS_ETH)
                ETH_DoStatemachine(enEthSelectorState.ETH_Nachschmierung);
        }
        private void cbx4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WIZ_IS_ETH)
                ETH_DoStatemachine(enEthSelectorState.ETH_Motorflansch);
        }
        private void cbx5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WIZ_IS_ETH)
                ETH_DoStatemachine(enEthSelectorState.ETH_Montageart);
        }
        private void cbx6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WIZ_IS_ETH)
                ETH_DoStatemachine(enEthSelectorState.ETH_Kolbenstange);
        }
        private void cbx7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WIZ_IS_ETH)
                ETH_DoStatemachine(enEthSelectorState.ETH_NOption);
        }
        private void cbx8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WIZ_IS_ETH)
                ETH_DoStatemachine(enEthSelectorState.ETH_HubinMM);
        }
        /// <summary>
        /// Choosing the user hub asks for a stroke, except during the startup phase. A fixed option
        /// calls ETH_GetHublaengeSTR only for its side effect of storing the stroke in
        /// ETH_Hublaenge.
        /// </summary>
        private void cbx9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WIZ_IS_ETH)
            {
                if (GUI_GetOrderCodepart(wizETH.cbx9) == cUSERHUB)
                {
                    if (!GUI_Initialize) GUI_InputHub();
                }
                else
                    ETH_GetHublaengeSTR();

                ETH_DoStatemachine(enEthSelectorState.ETH_Schutzart);
            }
        }
        private void cbx10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WIZ_IS_ETH)
                ETH_DoStatemachine(enEthSelectorState.ETH_Configurated);
        }
        private void cbx11_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Next is enabled on the ETH page only at the final step. It rebuilds the gear list for
        /// the current flange and shows the gear page. On the gear page it closes with valid values
        /// once the gear configuration passes.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (WIZ_IS_ETH)
            {
                GUI_InitGearPanel();
                GUI_SelectWizard(enWizardState.SelectGEAR);
                return;
            }

            if (WIZ_IS_GEAR)
            {
                if (GEAR_ConfigurationOK())
                    GUI_CloseWizard();
            }
        }

        /// <summary>
        /// Back goes from the gear page to the ETH page. The ETH state is kept, so the page shows
        /// the finished code without a new cascade.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (WIZ_IS_GEAR)
            {
                GUI_SelectWizard(enWizardState.SelectETH);
            }
        }
        #region Private attributes

        /// <summary>
        /// Returns the parsed value, or the default when instr is null or not an integer.
        /// </summary>
        int CVT_Str2Int(string instr, int defaultvalue)
        {
            int i = defaultvalue;
            if (int.TryParse(instr, out i))
            {
                return i;
            }
            return defaultvalue;
        }

        /// <summary>
        /// True when position 9, the mounting position from step 3, is A or B. Codes of 10
        /// characters or fewer count as not inline.
        /// </summary>
        bool ETH_isInline
        {
            get
            {
                if (ETH_OrderCode.Length <= 10) return false;
                
                char c = ETH_OrderCode[9];
                if (c == 'A') return true;  //no orderoption    => is inline motor wellenstumpf
                if (c == 'B') return true;  //Option STG13       => also inline - SICK Encoder
                return false;
            }
        }

        /// <summary>
        /// Joins the size digits with the lead digits; for example "ETH050M10..." gives "050" +
        /// "10", so 5010. Codes of 10 characters or fewer give 0.
        /// </summary>
        int ETH_TypeID
        {
            get
            {
                if (ETH_OrderCode.Length > 10)
                {
                    return CVT_Str2Int(ETH_OrderCode.Substring(3, 3) + ETH_OrderCode.Substring(7, 2), 0);
                }
                return 0;
            }
        }

        #region Order Code String functions
        string ETH_GetOrderPart(int n)
        {
            return ETH_GetOrderPart(ETH_OrderCode, n);
        }
        /// <summary>
        /// Cuts part n from a code laid out as size (0-5), lead (6-8), position (9), lubrication
        /// (10), flange (11-13), mounting (14), rod (15), N option (16), hub (17-20) and protection
        /// (21). Returns empty when the string is too short for that part, or when n is outside 1
        /// to 10.
        /// </summary>
        string ETH_GetOrderPart(string s, int n)
        {
            if (s == null) return "";
            int len = s.Length;
            switch (n)
            {
                case 1:
                    {
                        if (len < 6) return string.Empty;
                        return s.Substring(0, 6);
                    }
                case 2:
                    {
                        if (len < 9) return string.Empty;
                        return s.Substring(6, 3);
                    }
                case 3:
                    {
                        if (len < 10) return string.Empty;
                        return s.Substring(9, 1);
                    }
                case 4:
                    {
                        if (len < 11) return string.Empty;
                        return s.Substring(10, 1);
                    }
                case 5:
                    {
                        if (len < 14) return string.Empty;
                        return s.Substring(11, 3);
                    }
                case 6:
                    {
                        if (len < 15) return string.Empty;
                        return s.Substring(14, 1);
                    }
                case 7:
                    {
                        if (len < 16) return string.Empty;
                        return s.Substring(15, 1);
                    }
                case 8:
                    {
                        if (len < 17) return string.Empty;
                        return s.Substring(16, 1);
                    }
                case 9:
                    {
                        if (len < 21) return string.Empty;
                        return s.Substring(17, 4);
                    }
                case 10:
                    {
                        if (len < 22) return string.Empty;
                        return s.Substring(21, 1);
                    }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the text before " - ", so "M10 - label" gives "M10". Text without that
        /// separator, or with it at position 0, is returned whole.
        /// </summary>
        string ETH_GetOption(object selitem)
        {
            if (selitem == null) return "";
            string s = selitem.ToString();
            int n = s.IndexOf(" - ");
            if (n < 1) return s;
            return s.Substring(0, n);
        }

        /// <summary>
        /// Position at index 9 of the built code, or "?" when the code is shorter than 10
        /// characters.
        /// </summary>
        string ETH_Get_MotorAnbauPosition
        {
            get
            {
                try
                {
                    return ETH_OrderCode.Substring(9, 1);
                }
                catch
                {
                    return "?";
                }
            }
        }

        /// <summary>
        /// Size digits at positions 3 to 5 as a number, so "ETH080" gives 80. A short code or
        /// non-digits give -1, which no check treats as a known size.
        /// </summary>
        int ETH_GetSizeETHxxx
        {
            get
            {
                int i = 0;
                string s = "";
                try
                {
                    s = ETH_OrderCode.Substring(3, 3);
                }
                catch
                {
                }
                if (int.TryParse(s, out i))
                {
                    return i;
                }
                return -1;
            }
        }

        /// <summary>
        /// Mounting type at index 14, or "?" for a shorter code.
        /// </summary>
        string ETH_GetMontageArt
        {
            get
            {
                try
                {
                    return ETH_OrderCode.Substring(14, 1);
                }
                catch
                {
                }
                return "?";
            }
        }

        /// <summary>
        /// Piston rod at index 15, or "?" for a shorter code.
        /// </summary>
        string ETH_GetKolbenstange
        {
            get
            {
                try
                {
                    return ETH_OrderCode.Substring(15, 1);
                }
                catch
                {
                }
                return "?";
            }
        }

        /// <summary>
        /// A fixed option such as "0100" is stored as a stroke of 100 and returned unchanged. An
        /// option that parses below 1, which includes XXXX, uses ETH_Hublaenge padded to four
        /// digits, so 350 gives "0350". No hub selection returns empty.
        /// </summary>
        string ETH_GetHublaengeSTR()
        {
            string h = GUI_GetOrderCodepart(wizETH.cbx9);
            if (h == string.Empty) return "";

            int nHub = CVT_Str2Int(h, 0);
            if (nHub < 1)
            {
                nHub = ETH_Hublaenge;
            }
            else
            {
                ETH_Hublaenge = nHub;
                return h;
            }

            string s = nHub.ToString();
            while (s.Length < 4)
            {
                s = "0" + s;
            }
            return s;
        }
        #endregion

        /// <summary>
        /// Hint 501 is shown when size 80 has a stroke of at least 400, or another size has at
        /// least 200; &amp;&amp; binds before ||. Hint 502 is added for non-inline positions. For
        /// example, size 50 with stroke 300 at position C shows both.
        /// </summary>
        void ETH_ShowHint()
        {
            wizGEAR.lblHint.Visible = false;
            string s = "";
            if (ETH_GetSizeETHxxx == 80 && ETH_Hublaenge >= 400 || ETH_GetSizeETHxxx != 80 && ETH_Hublaenge >= 200)
            {
                s = DB_GetGuiStr(501) + "\r";
            }

            if (!ETH_isInline)
            {
                s = s + DB_GetGuiStr(502);
            }

            if (s.Length > 0)
            {
                wizGEAR.lblHint.Text = s;
                wizGEAR.lblHint.BackColor = SeldelioOrange;
                wizGEAR.lblHint.Visible = true;
            }
        }


        #endregion

        /// <summary>
        /// Hides all pages, reparents the chosen one into the right panel and sets its picture. The
        /// first showing of the ETH page starts the cascade from step 1 and returns early, since
        /// ETH_DoStatemachine updates the buttons itself.
        /// </summary>
        void GUI_SelectWizard(enWizardState wizstate)
        {
            WIZARDstate = wizstate;

            wizETH.Visible = false;
            wizMOTOR.Visible = false;
            wizGEAR.Visible = false;

            if (WIZ_IS_ETH)
            {
                bmp.BackgroundImage = Resources.ETH;
                wizETH.Parent = spcWiz.Panel2;
                wizETH.Dock = DockStyle.Fill;
                wizETH.Visible = true;

                if (ETHstate == enEthSelectorState.Empty)
                {
                    ETH_DoStatemachine(enEthSelectorState.ETH_Baugroesse);
                    return;
                }
                else
                {
                    GUI_ETH_isConfigured();
                }
            }



            if (WIZ_IS_GEAR)
            {
                bmp.BackgroundImage = Resources.GEAR;
                wizGEAR.Parent = spcWiz.Panel2;
                wizGEAR.Dock = DockStyle.Fill;
                wizGEAR.Visible = true;
                ETH_ShowHint();

                GEAR_DoStatemachine();
            }

            if (WIZ_IS_MOTOR)
            {
                bmp.BackgroundImage = Resources.Seldelio;
                wizMOTOR.Parent = spcWiz.Panel2;
                wizMOTOR.Dock = DockStyle.Fill;
                wizMOTOR.Visible = true;
            }

            GUI_SelectWizardButtons();
        }

        /// <summary>
        /// On the ETH page only Next can be enabled, and only at the final step. On the gear page
        /// Back is always enabled, and Next follows GEAR_ConfigurationOK, with a matching status
        /// text and colour.
        /// </summary>
        void GUI_SelectWizardButtons()
        {
            btnBack.Enabled = false;
            btnNext.Enabled = false;

            if (WIZ_IS_ETH)
            {
                if (ETHstate == enEthSelectorState.ETH_Configurated) btnNext.Enabled = true;
            }
            if (WIZ_IS_GEAR)
            {
                btnBack.Enabled = true;             //always possible
                btnNext.Enabled = GEAR_ConfigurationOK();

                if (btnNext.Enabled)
                {
                    lblStatus.BackColor = Color.LightGreen;
                    lblStatus.Text = DB_GetGuiStr(320);//configuration ok
                }
                else
                {
                    lblStatus.Text = DB_GetGuiStr(300);//No Gear Selected
                    lblStatus.BackColor = SeldelioOrange;
                }
            }
        }

        /// <summary>
        /// Shows the input dialog until the value lies within the size bounds. Cancel keeps the
        /// previous value. An out-of-range entry is clamped, for example 1500 becomes 1000 for size
        /// 32. The message box then offers Yes to edit again or No to accept the clamped value.
        /// </summary>
        int GUI_SelectHubFromUser(int defaultHub)
        {
            int iHub = defaultHub;

            dlgInput dlg = new dlgInput();

            dlg.Text = DB_GetGuiStr(191);//Hublänge (4-stellig)
            dlg.btnOK.Text = DB_GetGuiStr(3);//ok
            dlg.btnCancel.Text = DB_GetGuiStr(1);//cancel 
            dlg.textBox1.Text = defaultHub.ToString();
            dlg.label1.Text = ETH_MinHublaenge.ToString() + " ... " + ETH_MaxHublaenge.ToString() + " mm";

            bool again;
            do
            {
                again = false;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    iHub = CVT_Str2Int(dlg.textBox1.Text, iHub);
                }
                if (iHub < ETH_MinHublaenge) { iHub = ETH_MinHublaenge; again = true; }
                if (iHub > ETH_MaxHublaenge) { iHub = ETH_MaxHublaenge; again = true; }
                if (again)
                {
                    dlg.textBox1.Text = iHub.ToString();
                    string cap = DB_GetGuiStr(192) + "  " + dlg.label1.Text;
                    string txt = DB_GetGuiStr(193) + "  " + iHub.ToString() + " ?";

                    if (MessageBox.Show(txt, cap, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No) again = false;
                }
            } while (again);
            dlg.Dispose();

            return iHub;
        }

        /// <summary>
        /// Set only by GUI_CloseWizard. FormClosing uses it to decide between writing the results
        /// and writing the cancel marker.
        /// </summary>
        bool ValuesAreValid;
        void GUI_CloseWizard()
        {
            ValuesAreValid = true;
            Close();
        }

        /// <summary>
        /// Every close path passes here. Closing through GUI_CloseWizard writes the full value set;
        /// any other close, including the window's own close button, writes the cancel marker.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ValuesAreValid)
            {
                ITF_SetValuesToRegistry();
            }
            else
            {
                ITF_CancelValuesToRegistry();
            }
        }

        /// <summary>
        /// Clicking the status line toggles whether the form stays above other windows.
        /// </summary>
        private void lblStatus_Click(object sender, EventArgs e)
        {
            this.TopMost = !this.TopMost;
        }

        /// <summary>
        /// Re-entry guard for GEAR_DoStatemachine, cleared in the constructor and on every exit of
        /// that method.
        /// </summary>
        bool IsInGearStateMachine;
    }

    


}
