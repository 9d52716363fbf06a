/*
 * xUnit tests run the system-info program's forms and Core helpers against a throwaway drive
 * manager installation built for each test. The constructor lays out bin and DB folders in a
 * unique temp root, builds SQLite databases by piping SQL into the sqlite3 tool, points the EMD
 * COMMON registry values at them and moves XDG_DATA_HOME under the root; Dispose undoes all of
 * this. Private fields and click handlers are reached by reflection, and a timer answers modal
 * dialogs so a blocking button can run. The tests share the registry and process environment, so
 * parallel runs are switched off below.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C3_SystemInfo;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace C3SystemInfo.Tests
{
    /// <summary>
    /// Each test gets a fresh drive manager installation in a temp folder (bin/C3MGR2.EXE,
    /// bin/C3XCtrl.ocx, DB/*.MDB from stubs/C3MGR2/DB/*.sql, DB/Compax3.ini), registered under
    /// HKCU EMD COMMON; the registry values and XDG_DATA_HOME are restored afterwards.
    /// Run with MONO_IOMAP=all (the code joins paths with backslashes).
    /// </summary>
    public class C3SystemInfoTests : IDisposable
    {
        const string EMD = @"Software\Seldelio Fennotor GmbH\EMD COMMON";
        const string IEC = @"Software\Seldelio Fennotor GmbH\C3IEC61131Compiler";
        /// <summary>
        /// Resolved once per run by FindStubDB; if the folder is missing, the throw happens in the
        /// type initializer and every test in the class fails.
        /// </summary>
        static readonly string StubDB = FindStubDB();

        /// <summary>
        /// xUnit builds a new instance for each test, so a fresh GUID keeps the roots of different
        /// tests apart.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "C3SystemInfo_tests_" + Guid.NewGuid().ToString("N"));
        readonly string bin, db;
        /// <summary>
        /// These hold the values found before the test, or null where none existed; RegSet then
        /// deletes the value in Dispose, so a machine with no installation is left without one.
        /// </summary>
        readonly object oldExe, oldDb, oldTask500;
        readonly string oldXdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        /// <summary>
        /// Every form opened through Open is collected here so that Dispose can dispose it.
        /// </summary>
        readonly List<Form> forms = new List<Form>();

        public C3SystemInfoTests()
        {
            bin = Path.Combine(root, "bin");
            db = Path.Combine(bin, "DB");
            // true adds ValveC.mdb; the other-installation test passes false to get an
            // installation without a valves file.
            LayOutInstallation(bin, File.ReadAllText(Path.Combine(StubDB, "CPX3_C3MGR.sql")), true);
            File.Copy(typeof(Core).Assembly.Location, Path.Combine(bin, "C3MGR2.EXE"));
            // Only the existence of C3XCtrl.ocx is set up, with empty content.
            File.WriteAllBytes(Path.Combine(bin, "C3XCtrl.ocx"), new byte[0]);
            // Old values are read before any are overwritten, so Dispose can put back exactly what
            // was there.
            oldExe = RegGet(EMD, "EXE");
            oldDb = RegGet(EMD, "Cpx3DBpath");
            oldTask500 = RegGet(IEC, "TASK500_SIZE");
            RegSet(EMD, "EXE", Path.Combine(bin, "C3MGR2.EXE"));
            RegSet(EMD, "Cpx3DBpath", db);
            // Per-user data then resolves under root/local; the other-installation test builds its
            // VirtualStore folder there and expects it to be found.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "local"));
        }

        public void Dispose()
        {
            foreach (Form f in forms) { f.Dispose(); }
            RegSet(EMD, "EXE", oldExe);
            RegSet(EMD, "Cpx3DBpath", oldDb);
            RegSet(IEC, "TASK500_SIZE", oldTask500);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldXdg);
            // Closing the database lets the MDB files be deleted; an IOException on delete is
            // ignored and leaves the temp folder behind.
            Core.MDB_CloseDatabase();
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        #region helpers
        static string FindStubDB()
        {
            // Walks up from the test binary folder; past the filesystem root Path.GetDirectoryName
            // returns null, which ends the loop.
            for (string d = AppDomain.CurrentDomain.BaseDirectory; d != null; d = Path.GetDirectoryName(d))
            {
                string s = Path.Combine(d, "stubs", "C3MGR2", "DB");
                if (Directory.Exists(s)) { return s; }
            }
            throw new DirectoryNotFoundException("stubs/C3MGR2/DB");
        }

        /// <summary>DB folder of an installation: CPX3_C3MGR.MDB from the given SQL, the customer databases and Compax3.ini.</summary>
        static void LayOutInstallation(string folder, string c3mgrSql, bool valves)
        {
            string dbf = Path.Combine(folder, "DB");
            Directory.CreateDirectory(dbf);
            // The C3MGR database comes from the caller's SQL, so a test can give an installation
            // its own release and DB version; the other databases use the shared SQL files.
            Sqlite(Path.Combine(dbf, "CPX3_C3MGR.MDB"), c3mgrSql);
            Sqlite(Path.Combine(dbf, "CPX3_KMOTOR.MDB"), File.ReadAllText(Path.Combine(StubDB, "CPX3_KMOTOR.sql")));
            Sqlite(Path.Combine(dbf, "CylinderDriveC.mdb"), File.ReadAllText(Path.Combine(StubDB, "CylinderDriveC.sql")));
            if (valves) { Sqlite(Path.Combine(dbf, "ValveC.mdb"), File.ReadAllText(Path.Combine(StubDB, "ValveC.sql"))); }
            File.Copy(Path.Combine(StubDB, "Compax3.ini"), Path.Combine(dbf, "Compax3.ini"));
        }

        static void Sqlite(string file, string sql)
        {
            // Requires sqlite3 on the PATH; the database file is opened or created, and the SQL
            // runs as fed on standard input.
            var psi = new ProcessStartInfo("sqlite3", "\"" + file + "\"") { UseShellExecute = false, RedirectStandardInput = true };
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Write(sql);
                // Closing standard input ends sqlite3's script, so WaitForExit returns after all
                // statements have run.
                p.StandardInput.Close();
                p.WaitForExit();
            }
        }

        static object RegGet(string key, string name)
        {
            // A missing key yields null, just as a missing value does.
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(key)) { return k == null ? null : k.GetValue(name); }
        }

        static void RegSet(string key, string name, object value)
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key))
            {
                // null deletes the name; passing false keeps deleting an absent name from
                // throwing.
                if (value == null) { k.DeleteValue(name, false); } else { k.SetValue(name, value); }
            }
        }

        static T Get<T>(object form, string field)
        {
            // An unknown field name makes GetField return null, and the call then throws
            // NullReferenceException.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(object form, string handler)
        {
            // Invokes a private handler with a null sender, as a click would, without needing the
            // control on screen.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs act while a timer answers every modal window (dialog or MessageBox) with Yes; returns their type names.</summary>
        static List<string> AnswerModals(Action act)
        {
            var seen = new List<string>();
            using (var t = new Timer { Interval = 300 })
            {
                // A Windows Forms timer ticks on the UI thread, so this runs only while a modal
                // loop inside act pumps messages.
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        seen.Add(f.GetType().Name);
                        // Setting DialogResult on a modal form closes it, so the ShowDialog or
                        // MessageBox call inside act returns; a window still open at the next tick
                        // would be recorded again.
                        f.DialogResult = DialogResult.Yes;
                    }
                };
                t.Start();
                act();
            }
            return seen;
        }

        T Open<T>() where T : Form, new()
        {
            var f = new T();
            forms.Add(f);
            // Show raises Load and returns at once without a modal loop, so the test can read the
            // form right away.
            f.Show();
            return f;
        }

        static string[] Lines(object form, string listbox)
        {
            // Items are turned into their ToString text so assertions compare plain strings.
            return Get<ListBox>(form, listbox).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        string Ini(string section, string key)
        {
            // The "-" default lets an assertion tell a missing key from an empty value.
            return Core.INI_RdStr(section, key, "-");
        }
        #endregion

        [Fact]
        public void MainWindow_ShowsRegisteredInstallationAndSystem()
        {
            // Accented characters in the folder name check that a non-ASCII path survives the INI
            // file and the info list.
            string devDir = Path.Combine(root, "Vorlagen J\u00e9r\u00f4me");
            Directory.CreateDirectory(devDir);
            // The INI path is joined with a backslash, like the code under test, which is why the
            // class comment asks for MONO_IOMAP=all.
            Core.INI_WrStr("APPL", "DevDir", devDir, db + @"\Compax3.ini");
            string[] lines = Lines(Open<frmMain>(), "lbxInfo");

            Assert.Equal("C3MGR2.EXE: " + Path.Combine(bin, "C3MGR2.EXE") + "  version 1.0.0.0", lines[0]);
            Assert.Contains("DB folder: " + db, lines);
            Assert.Contains("Release: R09-50  DB version: 9.50.12", lines);
            Assert.Contains("Compax3.ini: " + db + @"\Compax3.ini", lines);
            Assert.Contains("Installation OK: True  Portable: False", lines);
            Assert.Contains("Template DevDir: " + devDir + "  IDE: True", lines);
            Assert.Contains(lines, l => l.StartsWith("Processor: "));
            // Requiring the line not to start with 0 MB checks that a real total was read.
            Assert.Contains(lines, l => l.StartsWith("Physical memory: ") && l.EndsWith(" % used") && !l.StartsWith("Physical memory: 0 MB"));
            Assert.Contains("Administrator: " + Core.USER_IsAdministrator() + "  64-bit OS: " + Environment.Is64BitOperatingSystem, lines);
        }

        [Fact]
        public void MainWindow_NoInstallationRegistered_SaysSo()
        {
            // Deleting both values leaves no installation registered; Dispose puts them back.
            RegSet(EMD, "EXE", null);
            RegSet(EMD, "Cpx3DBpath", null);

            string[] lines = Lines(Open<frmMain>(), "lbxInfo");

            Assert.Equal("C3MGR2.EXE: not found, no installation registered", lines[0]);
            // With no DB path, the entry ends right after the label.
            Assert.Contains("DB folder: ", lines);
            Assert.Contains("Installation OK: False  Portable: False", lines);
        }

        [Fact]
        public void Settings_OptAndDebugFlags_ShownAndWrittenBack()
        {
            Core.Initialize(null);
            Core.INI_WrStr("DEBUG", "VIEWS", "2", db + @"\Compax3.ini");
            var frm = Open<frmSettings>();

            Assert.EndsWith(" special settings", frm.Text);
            Assert.True(Get<CheckBox>(frm, "chkOPT1").Checked);       // [OPT] OTREE=1
            Assert.False(Get<CheckBox>(frm, "chkOPT2").Checked);      // [OPT] XMLT=0
            Assert.True(Get<CheckBox>(frm, "chkDEBUG4").Checked);     // [DEBUG] NONEWDOC=1
            Assert.False(Get<CheckBox>(frm, "chkDEBUG1").Checked);    // VIEWS=2: only 1 is true
            Assert.Equal("Logging level 2", Get<Label>(frm, "lblDEBUG5").Text);

            // No save button is clicked: each checkbox change must write its INI key at once,
            // which the reads below check.
            Get<CheckBox>(frm, "chkOPT2").Checked = true;
            Get<CheckBox>(frm, "chkDEBUG2").Checked = true;
            Get<CheckBox>(frm, "chkOPT1").Checked = false;

            Assert.Equal("1", Ini("OPT", "XMLT"));
            // chkDEBUG2 is tied to [OVERVIEW] FullDeviceID, not to a DEBUG key.
            Assert.Equal("1", Ini("OVERVIEW", "FullDeviceID"));
            Assert.Equal("0", Ini("OPT", "OTREE"));
        }

        [Fact]
        public void Settings_SystemTab_DefaultTypeAndLastPort()
        {
            Core.Initialize(null);
            var frm = Open<frmSettings>();

            // Both labels show values from the Compax3.ini copied in the constructor, so editing
            // that template changes these expectations.
            Assert.Equal("Default C3 type: C3S025V2F10I20T20M21", Get<Label>(frm, "lblDefaultC3Type").Text);
            Assert.Equal("Last used port: COM1 Adr: 0 Baud: 115200", Get<Label>(frm, "lblLastUsedComport").Text);
        }

        [Fact]
        public void Settings_Task500_IndexToValue_AndResetToDefault()
        {
            Core.Initialize(null);
            // With TASK500_SIZE removed, the label shows the default of 50.
            RegSet(IEC, "TASK500_SIZE", null);
            var frm = Open<frmSettings>();
            var cbx = Get<ComboBox>(frm, "cbxTask500Instructions");
            var lbl = Get<Label>(frm, "lblTask500Size");
            Assert.Equal("IEC61131-3 Task500 max commands: 50  default !", lbl.Text);

            for (int index = 1; index <= 6; index++)
            {
                cbx.SelectedIndex = index;
                // Index n stands for 50 + 25·n commands, for example 3 gives 125 and 6 gives 200.
                int expected = 50 + 25 * index;
                Assert.Equal(expected, RegGet(IEC, "TASK500_SIZE"));
                Assert.Equal("IEC61131-3 Task500 max commands: " + expected + "  changed", lbl.Text);
                // The combo box returns to no selection after each choice, so the next assignment
                // is always a change.
                Assert.Equal(-1, cbx.SelectedIndex);
            }

            // Index 0 deletes the registry value instead of writing 50.
            cbx.SelectedIndex = 0;
            Assert.Null(RegGet(IEC, "TASK500_SIZE"));
            Assert.Equal("IEC61131-3 Task500 max commands: 50  default !", lbl.Text);
        }

        [Fact]
        public void Settings_DeveloperDownload_WritesAndDeletesTreeIni()
        {
            Core.Initialize(null);
            var frm = Open<frmSettings>();
            string tree = Path.Combine(db, "tree.ini");
            Assert.False(Get<CheckBox>(frm, "chkDEBUG5").Checked);

            Get<CheckBox>(frm, "chkDEBUG5").Checked = true;
            Assert.True(File.Exists(tree));
            string[] items = File.ReadAllLines(tree).Where(l => l.StartsWith("ITEM")).ToArray();
            // Only the first and last of the eight ITEM lines are checked by value.
            Assert.Equal(8, items.Length);
            Assert.Equal("ITEM1=0;1401;1401", items[0]);
            Assert.Equal("ITEM8=1401;1466;1466", items[7]);

            Get<CheckBox>(frm, "chkDEBUG5").Checked = false;
            // Unchecking deletes the file rather than emptying it.
            Assert.False(File.Exists(tree));
        }

        [Fact]
        public void Settings_LogoClick_RefreshesFromIni()
        {
            Core.Initialize(null);
            var frm = Open<frmSettings>();
            string ini = db + @"\Compax3.ini";
            Core.INI_WrStr("CPX3", "TYPE", "C3I12T11", ini);
            Core.INI_WrStr("DEBUG", "LOG", "5", ini);
            Core.INI_WrStr("OPT", "ADVSTATUS", "1", ini);
            // A tree.ini with only a header is enough for the developer-download box to show as
            // checked after the refresh.
            File.WriteAllText(Path.Combine(db, "tree.ini"), "[TREE]\n");

            // The logo's click handler rereads the INI file; the values written above only show
            // after it.
            Click(frm, "pictureBox2_Click");

            Assert.Equal("Default C3 type: C3I12T11", Get<Label>(frm, "lblDefaultC3Type").Text);
            Assert.Equal("Logging level 5", Get<Label>(frm, "lblDEBUG5").Text);
            Assert.True(Get<CheckBox>(frm, "chkOPT3").Checked);
            Assert.True(Get<CheckBox>(frm, "chkDEBUG5").Checked);
        }

        [Fact]
        public void OtherInstallation_ListedAndCustomerDataCopied()
        {
            // The folder name under VirtualStore depends on whether the OS is 64-bit, and the path
            // must match what DIR_GetVirtualDB returns.
            string virtualDb = Path.Combine(root, "local", "VirtualStore", Environment.Is64BitOperatingSystem ? "Program Files (x86)" : "Program Files", "Seldelio Fennotor", "C3MGR2", "DB");
            string older = Path.GetDirectoryName(virtualDb);
            // The C3SYS rows give release R09-30 and version 9.30.1, and false leaves out
            // ValveC.mdb, which is reported as valves: -1.
            LayOutInstallation(older, "CREATE TABLE C3SYS (id INT, TVALUE TEXT); INSERT INTO C3SYS VALUES (2, '9.30.1'), (10, 'R09-30');", false);
            // This marker must appear in the current Compax3.ini after the copy.
            File.AppendAllText(Path.Combine(virtualDb, "Compax3.ini"), "[OLDER]\nMARK=1\n");
            Directory.CreateDirectory(Path.Combine(virtualDb, "APPL"));
            File.WriteAllText(Path.Combine(virtualDb, "APPL", "Project1.txt"), "appl");

            var frm = Open<frmMain>();
            string[] others = Lines(frm, "lbxOtherInstalls");
            Assert.Equal(new[] { "OLDER  R09-30  v9.30.1  dbpath:" + Core.DIR_GetVirtualDB() + "  motors: 3  cylinders: 2  valves: -1  customer data: True" }, others);

            Get<ListBox>(frm, "lbxOtherInstalls").SelectedIndex = 0;
            // The copy asks one question by MessageBox, which the timer answers with Yes.
            List<string> modals = AnswerModals(() => Click(frm, "btnCopyCustomerData_Click"));

            Assert.Equal(new[] { "MessageBoxForm" }, modals);
            string log = Path.Combine(db, "InstallLog.TXT");
            Assert.Equal("Copy customer data from " + Core.DIR_GetVirtualDB() + ": done  log: " + db + @"\InstallLog.TXT", Lines(frm, "lbxInfo").Last());
            Assert.Contains("  SOURCE: " + Core.DIR_GetVirtualDB(), File.ReadAllText(log));
            Assert.Contains("MARK=1", File.ReadAllText(Path.Combine(db, "Compax3.ini")));
            // Each replaced file gets exactly one .backup copy; ValveC.mdb gets none because the
            // older installation has no valves file.
            Assert.Single(Directory.GetFiles(db, "Compax3.ini.*.backup"));
            Assert.Single(Directory.GetFiles(db, "CPX3_KMOTOR.MDB.*.backup"));
            Assert.Empty(Directory.GetFiles(db, "ValveC.mdb.*.backup"));
            Assert.True(File.Exists(Path.Combine(db, "APPL", "Project1.txt")));
        }

        [Fact]
        public void CopyToClipboard_AndSettingsAndHelperOpenAndClose()
        {
            var frm = Open<frmMain>();

            Click(frm, "btnCopyClip_Click");
            Assert.Contains("Release: R09-50  DB version: 9.50.12", Clipboard.GetText());

            Assert.Equal(new[] { "frmHelper" }, AnswerModals(() => Click(frm, "btnHelper_Click")));
            Assert.Equal(new[] { "frmSettings" }, AnswerModals(() => Click(frm, "btnSettings_Click")));
            // Both dialogs must leave the database closed when they return.
            Assert.False(Core.MDB_IsOpen());
        }

        [Theory]
        [InlineData("1", true)]
        [InlineData("2", false)]
        [InlineData("yes", false)]
        [InlineData(null, true)]
        public void IniRdBool_OnlyOneIsTrue(string stored, bool expected)
        {
            Core.Initialize(null);
            Core.INI_WrStr("T", "B", stored);
            Assert.Equal(expected, Core.INI_RdBool("T", "B", true));
        }

        [Fact]
        public void IniRdInt_AndGetKeyNames()
        {
            Core.Initialize(null);
            Core.INI_WrStr("T", "I", "42");
            Core.INI_WrStr("T", "X", "4x");
            Assert.Equal(42, Core.INI_RdInt("T", "I", 7));
            Assert.Equal(7, Core.INI_RdInt("T", "MISSING", 7));
            // Parsing is strict: a non-numeric value throws FormatException instead of falling
            // back to the default.
            Assert.Throws<FormatException>(() => Core.INI_RdInt("T", "X", 7));

            Assert.Equal(new[] { "I", "X" }, Core.INI_GetKeyNames("T"));
            // A missing section gives an array holding one empty name, not an empty array.
            Assert.Equal(new[] { "" }, Core.INI_GetKeyNames("NOSECTION"));
            // Sixty long key names make the name list large enough to check that none are lost.
            for (int i = 0; i < 60; i++) { Core.INI_WrStr("LONG", "KEY_NUMBER_" + i, "v"); }
            Assert.Equal(60, Core.INI_GetKeyNames("LONG").Length);
        }

        [Fact]
        public void InstInfo_CustomerDataAndCounts()
        {
            var full = new C3_InstInfo(db, "R09-50");
            // The order is motors, cylinders, valves; below, -1 means the valve file is missing
            // and 0 means an empty table.
            Assert.Equal(new[] { 3, 2, 1 }, new[] { full.CustomerMotors, full.CustomerCylinders, full.CustomerValves });
            Assert.True(full.HasCustomerData());
            Assert.Equal("  R09-50  v9.50.12  dbpath:" + db, full.GetReleaseInfo());

            File.Delete(Path.Combine(db, "ValveC.mdb"));
            Sqlite(Path.Combine(db, "CPX3_KMOTOR.MDB"), "DELETE FROM Motor;");
            Sqlite(Path.Combine(db, "CylinderDriveC.mdb"), "DELETE FROM Drive;");
            var empty = new C3_InstInfo(db, "R09-50");
            Assert.Equal(new[] { 0, 0, -1 }, new[] { empty.CustomerMotors, empty.CustomerCylinders, empty.CustomerValves });
            Assert.False(empty.HasCustomerData());

            // A folder that does not exist gives an invalid installation without throwing.
            var none = new C3_InstInfo(Path.Combine(root, "nothing"), "OLDER");
            Assert.False(none.InstallationIsValid || none.CustomerMotorDB_Found || none.HasCustomerData());
            // Missing release data shows as ? for both the release and the version.
            Assert.Equal("  ?  v?  dbpath:" + Path.Combine(root, "nothing"), none.GetReleaseInfo());
        }
    }
}
