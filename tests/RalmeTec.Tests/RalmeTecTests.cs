/*
 * Runs xUnit tests that drive the RalmeTec DCP configuration wizard (frmMain) in-process against a
 * per-test copy of the project ini and a SQLite database built from the shipped SQL. The
 * constructor prepares the temp folder and points C3MGR_PROJECT at it, Set and Get edit or read
 * the ini text directly, Start shows the form, and the tests reach pages through the static
 * Core.dcpConfig. Private handlers are invoked by reflection, and timers close message boxes or
 * answer file dialogs while a modal call runs. Parallel runs are disabled because the environment
 * variable and Core's static state are shared process-wide.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using C3_Communication;
using RalmeTec;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalmeTec.Tests
{
    /// <summary>
    /// xUnit creates a new instance for every test case, so each case gets its own temp folder,
    /// project file and form.
    /// </summary>
    public class RalmeTecTests : IDisposable
    {
        /// <summary>
        /// Resolved once per test process by walking up from the test binary folder.
        /// </summary>
        static readonly string Root = FindRoot();
        /// <summary>
        /// The GUID keeps folders of successive cases apart.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "RalmeTec_test_" + Guid.NewGuid().ToString("N"));
        string prj;
        frmMain form;

        /// <summary>
        /// If no parent holds RalmeTec/RalmeTec.csproj, GetDirectoryName eventually returns null
        /// and Path.Combine throws, so the type initializer fails.
        /// </summary>
        static string FindRoot()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "RalmeTec", "RalmeTec.csproj"))) d = Path.GetDirectoryName(d);
            return d;
        }

        public RalmeTecTests()
        {
            // Created first because sqlite3 writes the database into it.
            Directory.CreateDirectory(dir);
            // The drive manager's database folder ([SYSTEM] 11) is the temp folder: the DCP
            // database built from the shipped SQL and Compax3.ini lie there.
            var p = Process.Start(new ProcessStartInfo("sh", string.Format("-c \"sqlite3 '{0}/CPX3_DCP.MDB' < '{1}'\"", dir, Path.Combine(Root, "RalmeTec", "DB", "CPX3_DCP.sql"))) { UseShellExecute = false });
            // Waits so the database exists before any form reads it; the exit code is not checked.
            p.WaitForExit();
            prj = Path.Combine(dir, "prj.ini");
            string ini = File.ReadAllText(Path.Combine(Root, "stubs", "C3_Communication", "C3Project.ini"));
            // Adds 11=<temp folder> as the first key of [SYSTEM]; the match needs LF line endings
            // in the stub, otherwise the text is written unchanged.
            File.WriteAllText(prj, ini.Replace("[SYSTEM]\n", "[SYSTEM]\n11=" + dir + "\n"));
            // Process-wide, so a test running alongside would redirect this one's project.
            Environment.SetEnvironmentVariable("C3MGR_PROJECT", prj);
        }

        public void Dispose()
        {
            // Tests that finish the wizard have already disposed the form, hence the IsDisposed
            // check.
            if (form != null && !form.IsDisposed) form.Dispose();
            Directory.Delete(dir, true);
        }

        // ---- helpers -------------------------------------------------------------------------

        void Set(string section, string key, string value)
        {
            // Works on raw lines, so the file's order and other content stay as they were.
            var lines = File.ReadAllLines(prj).ToList();
            // Exact header match; a missing section gives -1, and the key is then inserted at the
            // very top of the file.
            int s = lines.IndexOf("[" + section + "]");
            // Searches to the end of the file, so the first hit may lie in a later section.
            int i = lines.FindIndex(s + 1, l => l.StartsWith(key + "="));
            if (i > 0 && lines.Skip(s + 1).Take(i - s).All(l => !l.StartsWith("["))) lines[i] = key + "=" + value;
            else lines.Insert(s + 1, key + "=" + value);
            File.WriteAllLines(prj, lines);
        }

        string Get(string section, string key)
        {
            // Tracks whether the scan is inside the wanted section; each header line resets it.
            bool inSec = false;
            foreach (string l in File.ReadAllLines(prj))
            {
                if (l.StartsWith("[")) inSec = l == "[" + section + "]";
                else if (inSec && l.StartsWith(key + "=")) return l.Substring(key.Length + 1);
            }
            // Null for a missing key or section, which several tests assert on.
            return null;
        }

        frmMain Start()
        {
            form = new frmMain();
            form.Show();
            // Pumps pending messages so Load and first layout run before the test asserts.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Read on each use, so they follow whatever Core.dcpConfig holds at that moment.
        /// </summary>
        DCPconfig Cfg { get { return Core.dcpConfig; } }
        DCP_ConfigData Data { get { return Core.dcpConfig.Data; } }

        static object Call(object o, string name, params object[] args)
        {
            // Looks up by name only, so an overloaded name throws AmbiguousMatchException;
            // exceptions from the method arrive wrapped in TargetInvocationException.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Runs the action and closes the message boxes it opens; returns "caption|text" of each.</summary>
        static List<string> WithMessageBoxes(Action action)
        {
            var seen = new List<string>();
            // A WinForms timer ticks on the UI thread, and the modal box's own message loop keeps
            // it ticking while action blocks.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Snapshot, because Close changes OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.GetType().FullName.Contains("MessageBox")) continue;
                    // The box text comes from a private field; where it is missing an empty text
                    // is recorded.
                    var t = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    seen.Add(f.Text + "|" + (t == null ? "" : t.GetValue(f)));
                    f.Close();
                }
            };
            timer.Start();
            // The timer stops even if action throws, so it cannot close boxes of a later test.
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        static string[] Nodes(frmMain f)
        {
            // Top-level nodes only.
            return f.tvWiz.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        // ---- jobs ----------------------------------------------------------------------------

        [Theory]
        [InlineData("C3S025V2F10I20T20M21", new[] { "Run mode", "Sensors", "Braking resistor", "Setpoint input", "Motion control", "Limits" })]
        [InlineData("C3S025V2F10I20T70M21", new[] { "Run mode", "Sensors", "Braking resistor", "Setpoint input", "Motion control", "Limits", "Recipe table" })]
        public void ConfigMode_BuildsTreeAndCaption(string type, string[] nodes)
        {
            // CFG 10 holds the drive type; the second case differs only in the segment that adds
            // the "Recipe table" node.
            Set("CFG", "10", type);
            var f = Start();
            Assert.Equal(nodes, Nodes(f));
            Assert.Equal("DCP configuration wizard 1.0.0.0 - " + type, f.Text);
            Assert.Equal("Run mode - DCP-016-C-230-PB-01", f.lblWizardHint.Text);
            Assert.True(f.btnNext.Visible);
            // The wizard starts on its first page, so Back is disabled.
            Assert.False(f.btnBack.Enabled);
        }

        [Fact]
        public void InvalidDevice_ShowsErrorAndHidesNavigation()
        {
            // An unknown code in MSR 2999 leaves the tree empty and hides both navigation buttons.
            Set("MSR", "2999", "XYZ-016");
            var f = Start();
            Assert.Empty(Nodes(f));
            Assert.Equal("No DCP type in the project (object 2999)", f.lblWizardHint.Text);
            Assert.False(f.btnNext.Visible);
            Assert.False(f.btnBack.Visible);
        }

        [Theory]
        [InlineData("0", 3)]
        [InlineData("1", 2)]
        public void RunModePage(string varPump, int leakageModes)
        {
            // MSR 3004 sets how many leakage modes are offered: "0" gives 3, "1" gives 2.
            Set("MSR", "3004", varPump);
            Start();
            var p = Cfg.wz03RunMode;
            Assert.Equal(new[] { "No run mode", "Flow control", "Pressure control", "Flow control with pressure control", "Load sensing" },
                p.cbxRunMode.Items.Cast<object>().Select(o => o.ToString()));
            Assert.Equal(1, p.cbxRunMode.SelectedIndex);
            Assert.NotNull(p.imgRunMode.Image);
            Assert.False(p.edtDeltaP.Visible);
            // The selection writes Data.RunMode at once and shows the delta-p field.
            p.cbxRunMode.SelectedIndex = 4;
            Assert.Equal(4, Data.RunMode);
            Assert.True(p.edtDeltaP.Visible);
            // F3 follows the current culture, so the expected text is built the same way.
            Assert.Equal((5.0).ToString("F3"), p.edtDeltaP.Text);
            Assert.Equal("Load sensing control info 1".Replace("Load sensing", "LS"), p.lbxInfo.Items[2]);
            Assert.Equal(leakageModes, p.cbxLeckageMode.Items.Count);
            p.cbxLeckageMode.SelectedIndex = 1;
            // The leakage selection goes to register 3870 and swaps which fields are shown.
            Assert.Equal(1, Data.Iroom(3870));
            Assert.True(p.edtDruckstufe.Visible);
            Assert.False(p.edtHysterese.Visible);
            Assert.Equal((100.0).ToString("F3"), p.edtDruckstufe.Text);
        }

        [Fact]
        public void SensorPage()
        {
            var f = Start();
            // Page indices are zero-based: 1 is the sensors page.
            Cfg.GUI_SelectWizardPage(1);
            var p = Cfg.wz04AIxConfig;
            Assert.Equal("Sensors for flow control", f.lblWizardHint.Text);
            Assert.Equal(4, p.cbxDS1int.Items.Count);   // fieldbus for AI0 in mode 1
            Assert.Equal(3, p.cbxDS2int.Items.Count);
            Assert.True(p.gbx1.Enabled);
            Assert.False(p.gbx2.Enabled);
            Assert.Equal("Sensor 1 input [V]", p.lblDS1Sensor.Text);
            // The comma is read as a decimal separator; 8,5 is stored in thousandths as 8500.
            p.edtS1max.Text = "8,5";
            // Setting Text raises no Leave event, so the handler is called directly.
            Call(p, "edtS1max_Leave", p.edtS1max, EventArgs.Empty);
            Assert.Equal(8500, Data.Iroom(3812));
            // Index 2 is stored as 2 in 3810 and switches the unit label to mA.
            p.cbxDS1int.SelectedIndex = 2;
            Assert.Equal(2, Data.Iroom(3810));
            Assert.Equal("Sensor 1 input [mA]", p.lblDS1Sensor.Text);
            Assert.Contains("Pump: P016C", p.lbxInfo.Items.Cast<string>());
            Assert.Contains("Theoretical flow: 4 [l/min]", p.lbxInfo.Items.Cast<string>());
            // a page that loads at its own size, with no resize after Load, still lays out its pins
            var q = new wiz04AIxConfig("Sensors") { Parent = f };
            Application.DoEvents();
            var x20 = (Label[])typeof(wiz04AIxConfig).GetField("X20", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(q);
            // Differing tops show the private X20 labels were positioned.
            Assert.NotEqual(x20[1].Top, x20[3].Top);
        }

        [Theory]
        [InlineData("C3S025V2F10I20T20M21", new[] { 0, 1, 102 })]
        [InlineData("C3S150V4F10I20T20M21", new[] { 0, 1, 104, 109, 110 })]
        [InlineData("C3H090V4F10I20T20M21", new[] { 0, 1, 111 })]
        public void BrakingResistorByPowerClass(string type, int[] ids)
        {
            // The power class in the type decides which resistor IDs follow the two common entries
            // 0 and 1.
            Set("CFG", "10", type);
            Start();
            var p = Cfg.wz06BrakingResistor;
            Assert.Equal(ids, p.cbxBRMode.Items.Cast<BrakeResistor>().Select(b => b.ID));
            Assert.Equal("No braking resistor", p.cbxBRMode.Text);
            Assert.False(p.edtBRwid.Visible);
            Cfg.GUI_SelectWizardPage(2);
            p.cbxBRMode.SelectedIndex = 1;
            Assert.Equal(1, Data.Iroom(212));
            // Entry 1 makes the resistance field editable.
            Assert.True(p.edtBRwid.Visible && p.edtBRwid.Enabled && p.lblBRpow.Visible);
            Assert.Equal("Resistance [ohm]", p.lblBRwid.Text);
            p.cbxBRMode.SelectedIndex = 2;
            Assert.True(p.edtBRwid.Visible);
            Assert.False(p.edtBRwid.Enabled);
            // A specific resistor stores its ID in 212, not its list position; the field stays
            // visible but disabled.
            Assert.Equal(ids[2], Data.Iroom(212));
        }

        [Fact]
        public void BrakingResistor_StoredSpecificEntryIsSelected()
        {
            Set("CFG", "10", "C3S150V4F10I20T20M21");
            // A stored ID selects the matching item on load and keeps 212 unchanged.
            Set("CFG", "212", "110");
            Start();
            Assert.Equal(110, ((BrakeResistor)Cfg.wz06BrakingResistor.cbxBRMode.SelectedItem).ID);
            Assert.Equal(110, Data.Iroom(212));
        }

        [Fact]
        public void LimitsGrid()
        {
            Start();
            Cfg.GUI_SelectWizardPage(5);
            var g = Cfg.wz09Limits.grid;
            // Page 5 holds 17 limit rows.
            Assert.Equal(17, g.Rows.Count);
            Assert.Equal("Max. speed [rpm]", g.Rows[0].Cells[0].Value);
            Assert.Equal("2500", g.Rows[0].Cells[1].Value);
            // Column 1, row 0: the value cell of the first row, passed straight to the end-edit
            // handler.
            var end = new DataGridViewCellEventArgs(1, 0);
            g.Rows[0].Cells[1].Value = "2800";
            Assert.Empty(WithMessageBoxes(() => Cfg.GUI_EndEditParam(g, end)));
            Assert.Equal(2800, Data.Iroom(3850));
            g.Rows[0].Cells[1].Value = "abc";
            Assert.Equal(new[] { "Invalid value|'Max. speed [rpm]' = abc" }, WithMessageBoxes(() => Cfg.GUI_EndEditParam(g, end)));
            // A rejected entry puts back the last accepted value.
            Assert.Equal("2800", g.Rows[0].Cells[1].Value);
            g.Rows[0].Cells[1].Value = "5000";
            var box = WithMessageBoxes(() => Cfg.GUI_EndEditParam(g, end));
            // The caption carries error 10100 with the row name; the range 0 .. 3000 follows on a
            // new line.
            Assert.Equal(new[] { "Error: 10100 - Max. speed [rpm]|Value out of range" + Environment.NewLine + "0 .. 3000" }, box);
            // combo row 3865 (row 1), changed through the grid: the item position is stored
            Assert.Equal("Warning", g.Rows[1].Cells[1].Value);
            g.CurrentCell = g.Rows[1].Cells[1];
            // BeginEdit creates the combo editing control, and EndEdit commits through the grid's
            // own path.
            g.BeginEdit(true);
            ((ComboBox)g.EditingControl).SelectedIndex = 2;
            g.EndEdit();
            // Unlike the braking resistor, this combo stores the item position.
            Assert.Equal(2, Data.Iroom(3865));
        }

        [Fact]
        public void RecipeTable_ProjectOnlineAndCsv()
        {
            Set("CFG", "10", "C3S025V2F10I20T70M21");
            var f = Start();
            Cfg.GUI_SelectWizardPage(6);
            var p = Cfg.wz10ReceiptTable;
            // The grid is bound to a list of RTrow; rows 0 to 31 hold the table's 32 rows.
            var rows = (List<RTrow>)p.grid.DataSource;
            Assert.Equal(10, p.grid.ColumnCount);
            Assert.True(p.grid.Columns[0].ReadOnly);
            Assert.Equal(1.5, rows[0].Col1_Real);
            Assert.Equal(123456789L, rows[1].Col6_I48);
            Assert.Equal(42L, rows[31].Col9_I48);
            Data.ReceiptTable.GUI_CellSelected(new DataGridViewCellEventArgs(3, 11));
            // Row index 11 is shown as row 12, and column 3 maps to object 1903.
            Assert.Equal("Object 1903.12 (row 12, column 3): INT24", p.tlblInfo1.Text);
            // upload: object 1900 + column, subindex = row
            Assert.Empty(WithMessageBoxes(() => Data.ReceiptTable.GUI_UploadFromC3()));
            Assert.Equal(10.5, rows[0].Col1_Real);
            Assert.Equal(2.5, rows[0].Col2_Real);
            Assert.Equal(300, rows[1].Col3_I24);
            Assert.Equal(4000000000L, rows[2].Col6_I48);
            Assert.Equal(999L, rows[31].Col9_I48);
            rows[4].Col5_I24 = 77;
            Data.ReceiptTable.GUI_DownloadToC3();
            Assert.Equal("77", Get("ONLINE", "1905.5"));
            Assert.Equal("999", Get("ONLINE", "1909.32"));
            // Keys are object.subindex, so 1909.32 exists while 1932.9 does not.
            Assert.Null(Get("ONLINE", "1932.9"));
            // CSV round trip
            string csv = Path.Combine(dir, "recipe.csv");
            // After saving, the file is opened in its viewer (Process.Start), which a machine without one refuses.
            try
            {
                // The save writes the file before the viewer is started, so the exception caught
                // below leaves a complete file.
                WithFileDialog(csv, () => Data.ReceiptTable.GUI_Save());
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
            // Lines end in CRLF.
            string[] lines = File.ReadAllText(csv).Split(new[] { "\r\n" }, StringSplitOptions.None);
            // Column 5, row 5: 1905 × 1000 + 5 gives 1905005.
            Assert.Contains("1905005;77;Obj 1905.5;C5R5", lines);
            rows[4].Col5_I24 = 0;
            rows[0].Col1_Real = 0;
            // Load puts back both the integer cell and the real cell that were zeroed.
            WithFileDialog(csv, () => Data.ReceiptTable.GUI_Load());
            Assert.Equal(77, rows[4].Col5_I24);
            Assert.Equal(10.5, rows[0].Col1_Real);
        }

        [Fact]
        public void Finish_InvalidJumpsToPageWithMessage()
        {
            var f = Start();
            // Index 0 is "No run mode", which finishing rejects.
            Cfg.wz03RunMode.cbxRunMode.SelectedIndex = 0;
            Cfg.GUI_SelectWizardPage(5);
            // Next on the last page finishes the wizard.
            var box = WithMessageBoxes(() => f.btnNext.PerformClick());
            Assert.Equal(new[] { "Error: 10001|No run mode chosen" + Environment.NewLine }, box);
            // The failure selects the run-mode node and leaves the form open.
            Assert.Equal(0, f.tvWiz.SelectedNode.Index);
            Assert.False(f.IsDisposed);
            // Nothing is written: CFG 3800 and CFG 20 keep their stub values.
            Assert.Equal("1", Get("CFG", "3800"));
            Assert.Equal("0", Get("CFG", "20"));
        }

        [Fact]
        public void Finish_ValidWritesEverythingAndCloses()
        {
            var f = Start();
            Cfg.wz03RunMode.cbxRunMode.SelectedIndex = 3;
            Data.SetIroom(3850, 2800);
            Cfg.GUI_SelectWizardPage(5);
            // A valid finish writes CFG, sets CFG 20 to 1 and disposes the form.
            Assert.Empty(WithMessageBoxes(() => f.btnNext.PerformClick()));
            Assert.True(f.IsDisposed);
            Assert.Equal("3", Get("CFG", "3800"));
            Assert.Equal("2800", Get("CFG", "3850"));
            Assert.Equal("0", Get("CFG", "3801"));
            Assert.Equal("250000", Get("CFG", "3824"));
            Assert.Equal("1", Get("CFG", "20"));
            // ARR keys are "row,column" with zero-based rows: rows[0].Col1_Real is "0,1".
            Assert.Equal("1.5", Get("ARR", "0,1"));
            Assert.Equal("0", Get("ARR", "31,1"));
        }

        [Fact]
        public void Selector_WritesNewDcpType()
        {
            Start();
            var sel = Cfg.wz99DcpSelector;
            // Called directly so the list loads without selector mode.
            sel.InitWizard();
            Assert.Equal(new[] { "DCP-016-C-230-PB-01", "DCP-045-V-400-PB-02" }, sel.lbxDCPType.Items.Cast<string>());
            Assert.Equal(0, sel.lbxDCPType.SelectedIndex);   // the project's code
            sel.lbxDCPType.SelectedIndex = 1;
            // Next in selector mode, called here directly: the mode comes from the command line of this process
            Assert.True((bool)Call(Cfg, "CFG_SetNewDCPType"));
            Assert.Equal("C3S150V4F10I20T70M21", Get("PRJ", "DriveType"));
            Assert.Equal("C3S150V4F10I20T70M21", Get("CFG", "10"));
            Assert.Equal("1105", Get("PRJ", "Motor"));
            Assert.Equal("DCP-045-V-400-PB-02", Get("MSR", "2999"));
            Assert.Equal("P045V", Get("MSR", "3001"));
            Assert.Equal("1", Get("MSR", "3004"));
            // Written with the current culture's decimal separator.
            Assert.Equal(2.5.ToString(), Get("MSR", "3046"));
            Assert.Equal("045", Get("MSR", "3101"));
            Assert.Equal("02", Get("MSR", "3105"));
            Assert.Equal("2", Get("CFG", "90"));
            Assert.Equal("1", Get("PRJ", "InitScript"));
            Assert.Equal("1", Get("PRJ", "Modified"));
        }

        [Fact]
        public void Selector_ProjectWithoutDcpCode_ShowsNextAndWritesNothingWithoutSelection()
        {
            // Removes every 2999= line so the project has no DCP code.
            File.WriteAllLines(prj, File.ReadAllLines(prj).Where(l => !l.StartsWith("2999=")));
            string before = File.ReadAllText(prj);
            // The mode comes from the command line, so the wizard runs in a C# shell started with -SELECTOR.
            string script = Path.Combine(dir, "selector.cs"), bin = Path.GetDirectoryName(typeof(frmMain).Assembly.Location);
            // The script presses Next once and prints whether Next is still visible and whether
            // the form was disposed.
            File.WriteAllText(script, "var f = new RalmeTec.frmMain(); f.Show(); System.Windows.Forms.Application.DoEvents(); f.btnNext.PerformClick(); System.Console.Write(f.btnNext.Visible + \" \" + f.IsDisposed);");
            // Arguments after -- reach the script's process as its command line, which turns on
            // selector mode.
            var psi = new ProcessStartInfo("csharp", string.Format("-r:\"{0}/RalmeTec.exe\" -r:System.Windows.Forms \"{1}\" -- -SELECTOR", bin, script)) { UseShellExecute = false, RedirectStandardOutput = true };
            psi.EnvironmentVariables["C3MGR_PROJECT"] = prj;
            psi.EnvironmentVariables["MONO_PATH"] = bin;
            var p = Process.Start(psi);
            // Next stays visible and the form stays open.
            Assert.Equal("True False", p.StandardOutput.ReadToEnd());
            // Compared byte for byte: nothing was written.
            Assert.Equal(before, File.ReadAllText(prj));
        }

        [Fact]
        public void Refresh_RewritesPumpDataAndCloses()
        {
            Set("MSR", "3001", "OLD");
            Set("MSR", "3007", "1");
            // -REFRESH runs as a separate process; it needs no message-box handling here.
            var psi = new ProcessStartInfo("mono", "\"" + typeof(frmMain).Assembly.Location + "\" -REFRESH") { UseShellExecute = false };
            psi.EnvironmentVariables["C3MGR_PROJECT"] = prj;
            var p = Process.Start(psi);
            // A 60 second limit keeps a hung process from stalling the suite.
            Assert.True(p.WaitForExit(60000));
            Assert.Equal("P016C", Get("MSR", "3001"));
            Assert.Equal("280", Get("MSR", "3007"));
            Assert.Equal("DCP", Get("MSR", "3100"));
            // Refresh rewrites pump data only and sets neither Modified nor DriveType.
            Assert.Null(Get("PRJ", "Modified"));
            Assert.Null(Get("PRJ", "DriveType"));
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void DebugForceDcp_AcceptsAnyTxx(bool force, bool valid)
        {
            // This type fails IsValidDcpDevice unless forced.
            Set("CFG", "10", "C3S025V2F10I20T30M21");
            // Compax3.ini lies in the database folder set by the constructor.
            if (force) File.WriteAllText(Path.Combine(dir, "Compax3.ini"), "[DEBUG]\nFORCEDCP=1\n");
            var f = Start();
            Assert.Equal(valid ? 6 : 0, f.tvWiz.Nodes.Count);
            Assert.Equal(valid, f.btnNext.Visible);
            // Forced mode appends the warning to the caption after the type.
            Assert.Equal(force, f.Text.EndsWith("C3S025V2F10I20T30M21  DEBUG FORCE DCP MODE !!!"));
        }

        [Fact]
        public void SetpointAndMotionControl_ReachedEditedAndWritten()
        {
            Set("CFG", "3805", "1");
            Set("CFG", "3806", "1500");
            var f = Start();
            // Three clicks move from run mode to the setpoint page.
            for (int i = 0; i < 3; i++) f.btnNext.PerformClick();
            Assert.Equal("Setpoint input - DCP-016-C-230-PB-01", f.lblWizardHint.Text);
            // 3805 is the interface index; INmin, INmax, OUTmin, OUTmax are 3806-3809
            var p = Cfg.wz07SetpointInput;
            // 1500 thousandths show as 1.500.
            Assert.Equal((1.5).ToString("F3"), p.edtINmin.Text);
            p.cbxSPI.SelectedIndex = 2;
            // Changing the interface keeps the stored INmin.
            Assert.Equal((1.5).ToString("F3"), p.edtINmin.Text);
            p.edtOUTmax.Text = "8";
            Call(p, "edtOUTmax_Leave", p.edtOUTmax, EventArgs.Empty);
            // Next reaches motion control, the next click limits, and the third finishes.
            f.btnNext.PerformClick();
            Assert.Equal("Motion control - DCP-016-C-230-PB-01", f.lblWizardHint.Text);
            Assert.Equal("Motion parameter 1", Cfg.wz08MotionControl.grid.Rows[0].Cells[0].Value);
            f.btnNext.PerformClick();
            Assert.Empty(WithMessageBoxes(() => f.btnNext.PerformClick()));
            Assert.True(f.IsDisposed);
            // The interface is stored as its list index.
            Assert.Equal("2", Get("CFG", "3805"));
            Assert.Equal("1500", Get("CFG", "3806"));
            Assert.Equal("8000", Get("CFG", "3809"));
        }

        // ---- rules ---------------------------------------------------------------------------

        [Theory]
        [InlineData("C3S025V2F10I20T20M21", "DCP-1", true, 1)]
        [InlineData("C3S025V2 F10 I32 T70 M21", "DCP-1", true, 1)]
        [InlineData("C3F025V2F10I20T20M21", "DCP-1", false, 1)]
        [InlineData("C3S025V2F11I20T20M21", "DCP-1", false, 1)]
        [InlineData("C3S025V2F10I21T20M21", "DCP-1", false, 1)]
        [InlineData("C3S025V2F10I20T30M21", "DCP-1", false, 1)]
        [InlineData("C3S025V2F10I20T20M22", "DCP-1", false, 1)]
        [InlineData("C3S025", "DCP-1", false, 1)]
        [InlineData("C3S025V2F10I20T20M21", "XDCP", false, 2)]
        public void IsValidDcpDevice_Branches(string type, string dcp, bool valid, int code)
        {
            Set("CFG", "10", type);
            Set("MSR", "2999", dcp);
            // No form runs here, so Core.c3 is set before DCP_ConfigData is built.
            Core.c3 = new C3ipc(IntPtr.Zero);
            var d = new DCP_ConfigData();
            Assert.Equal(valid, d.IsValidDcpDevice());
            // Code 1 marks a rejected drive type and 2 a rejected DCP code; each invalid type
            // differs from the valid one in one place, and the spaced form is accepted.
            Assert.Equal(code, d.ValidDcpErrorCode);
        }

        [Theory]
        [InlineData(3801, "1.5", true, 1500, "1.500")]
        [InlineData(3812, "2,25", true, 2250, "2.250")]
        [InlineData(3872, "1.2345", true, 1234, "1.234")]
        [InlineData(3812, "1.001", true, 1001, "1.001")]
        [InlineData(3856, "80", true, 80, "80")]
        [InlineData(3850, "2.5", false, -1, "-1")]
        [InlineData(3811, "-1", false, -1, "-0.001")]
        [InlineData(443, "abc", false, -1, "-0.001")]
        public void Is3NK_AndThreeDecimalParse(int reg, string text, bool ok, int stored, string shown)
        {
            var d = new DCP_ConfigData();
            // Three-decimal registers store thousandths: 1.2345 becomes 1234, while 3856 stores 80
            // as is.
            Assert.Equal(ok, d.SetIroom(reg, text));
            // A rejected value leaves -1, shown as "-1" in an integer register and "-0.001" in a
            // three-decimal one.
            Assert.Equal(stored, d.Iroom(reg));
            Assert.Equal(shown.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), d.IroomStr(reg));
        }

        [Theory]
        [InlineData(0, 0, 0, 10001, 0)]
        [InlineData(1, 3810, 0, 10010, 1)]
        [InlineData(1, 3812, 20000, 10011, 1)]
        [InlineData(2, 3824, 300000, 10200, 1)]
        [InlineData(3, 3830, 0, 10030, 1)]
        [InlineData(1, 3850, 5000, 10100, 5)]
        [InlineData(1, 3859, 300000, 10200, 5)]
        [InlineData(4, 3801, 99000, 10100, 0)]
        [InlineData(1, 3872, 290000, 0, 0)]
        public void ConfigIsValid_CodesAndPages(int mode, int reg, int value, int code, int page)
        {
            Start();
            // Selecting a mode and running both change handlers updates the dependent state before
            // validation.
            Cfg.wz03RunMode.cbxRunMode.SelectedIndex = mode;
            if (reg == 3872) Cfg.wz03RunMode.cbxLeckageMode.SelectedIndex = 1;
            Data.SetIroom(reg, value);
            Cfg.GUI_RunModeChanged();
            Cfg.GUI_LeckageModeChanged();
            // Preset to 2 so the test sees whether ConfigIsValid moves the page.
            Data.ConfigValidPageID = 2;
            Assert.Equal(code == 0 && reg != 3872, Data.ConfigIsValid());
            if (reg == 3872) { code = 10200; page = 2; }   // p-max check of the run-mode page sets no page
            Assert.Equal(code, Data.ConfigValidError);
            Assert.Equal(page, Data.ConfigValidPageID);
        }

        [Theory]
        [InlineData("1903012;7", true, 12, 3, "7")]
        [InlineData("1903001;7.9;Obj 1903.1;C3R1", true, 1, 3, "7")]
        [InlineData("1902032;2.5", true, 32, 2, "2.5")]
        [InlineData("1910001;5", false, 1, 1, "0")]
        [InlineData("1900001;5", false, 1, 1, "0")]
        [InlineData("1901033;5", false, 1, 1, "0")]
        [InlineData("1901000;5", false, 1, 1, "0")]
        [InlineData("1901001", false, 1, 1, "0")]
        [InlineData("13.12.2025;10:00;dom;user;host", false, 1, 1, "0")]
        public void CsvImport_Rules(string line, bool ok, int row, int col, string value)
        {
            var t = new cReceiptTable();
            // The first field is object × 1000 + row: 1903012 is column 3, row 12; an integer cell
            // keeps 7 from 7.9.
            Assert.Equal(ok, (bool)Call(t, "ImportCell", line));
            // Rejected lines (column 10 or 0, row 33 or 0, no value, first field not an object
            // number) leave cell 1,1 at "0".
            Assert.Equal(value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), (string)Call(t, "GUI_GetValueStr", row, col));
        }

        /// <summary>Runs the action and answers the file dialog it opens with the given file.</summary>
        static void WithFileDialog(string file, Action action)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A dialog's form holds its FileDialog in a private "owner" field; other forms
                    // are skipped.
                    var owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    var dialog = owner == null ? null : owner.GetValue(f) as FileDialog;
                    if (dialog == null) continue;
                    // Stopped before answering so the dialog is answered only once.
                    timer.Stop();
                    var box = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    box.Text = file;
                    // Fills the file-name box and invokes the Open/Save handler as a click would.
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
        }
    }
}
