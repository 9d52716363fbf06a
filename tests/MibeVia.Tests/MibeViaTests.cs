/*
 * These xUnit tests run the fieldbus wizard's frmMain against a private copy of a drive project
 * and a SQLite database in a fresh temp folder. The constructor must run first, since it sets the
 * environment variable the wizard reads. State shared between the test, the Timer handler and the
 * reflected handlers is the recorded boxes list, the one-shot onDialog action and the form f.
 * Tests call private handlers by reflection and compare list rows, the PPO info label and keys of
 * the project file. Rule tests call static fbConfig methods through the same helpers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MibeVia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MibeVia.Tests
{
    /// <summary>
    /// Each test lays out a drive project (copy of C3Project.ini) and CPX3_FBWIZ.MDB (from the
    /// shipped .sql) in a temp folder, starts the real frmMain and drives its handlers. Message
    /// boxes are recorded as "caption|text" and closed; a dialog (frmMOSEL, frmImport) is handed
    /// to the action queued in onDialog.
    /// </summary>
    public class MibeViaTests : IDisposable
    {
        /// <summary>
        /// Static is included so Call and Get also reach static fbConfig members when given a Type.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Computed once, when the class is first used, by walking up from the test binaries.
        /// </summary>
        static readonly string Root = FindRoot();
        /// <summary>
        /// The current directory is captured so Dispose can undo the import test's change.
        /// </summary>
        readonly string dir, prj, db, oldCwd = Environment.CurrentDirectory;
        readonly List<string> boxes = new List<string>();
        /// <summary>
        /// A WinForms Timer only ticks while a message loop runs: during DoEvents or inside a modal
        /// dialog.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };
        /// <summary>
        /// One-shot action for the next visible frmMOSEL or frmImport; Tick clears it before
        /// running it.
        /// </summary>
        Action<Form> onDialog;
        frmMain f;

        public MibeViaTests()
        {
            // A GUID in "N" format gives each test its own folder.
            dir = Path.Combine(Path.GetTempPath(), "MibeVia_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "DB"));
            db = Path.Combine(dir, "DB", "CPX3_FBWIZ.MDB");
            // The database file is built by piping the shipped SQL script into sqlite3.
            Sqlite(db, File.ReadAllText(Path.Combine(Root, "MibeVia/DB/CPX3_FBWIZ.sql")));
            prj = Path.Combine(dir, "prj.ini");
            File.Copy(Path.Combine(Root, "stubs/C3_Communication/C3Project.ini"), prj);
            // Key 11 of [SYSTEM] is pointed at the temp DB folder.
            SetIni("SYSTEM", "11", Path.Combine(dir, "DB"));
            // The wizard finds its project through this variable;
            // NoDriveProject_ShowsError2AndCloses points it at a missing file.
            Environment.SetEnvironmentVariable("C3MGR_PROJECT", prj);
            timer.Tick += Tick;
            // Started before any form exists, so boxes shown during Load are caught too.
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            if (f != null && !f.IsDisposed) f.Close();
            // The current directory is restored before the folder is deleted, so the folder is no
            // longer in use as the working directory.
            Environment.CurrentDirectory = oldCwd;
            Directory.Delete(dir, true);
        }

        static string FindRoot()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(d, "MibeVia"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        static string Sqlite(string file, string sql)
        {
            var p = Process.Start(new ProcessStartInfo("sqlite3", "\"" + file + "\"") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false });
            // Closing stdin after the script lets sqlite3 reach end of input and exit.
            p.StandardInput.Write(sql);
            p.StandardInput.Close();
            // Output is read before WaitForExit, so a full pipe cannot block the child; a
            // one-value query such as COUNT(*) returns e.g. "13".
            string o = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return o;
        }

        void Tick(object sender, EventArgs e)
        {
            // ToList snapshots the forms, because Close changes OpenForms while it is being
            // enumerated.
            foreach (Form d in Application.OpenForms.Cast<Form>().ToList())
            {
                // Mono's message box form is found by type name, and its text is read from the
                // private msgbox_text field; without that field the text part is empty.
                if (d.GetType().Name == "MessageBoxForm")
                {
                    var t = d.GetType().GetField("msgbox_text", Any);
                    boxes.Add(d.Text + "|" + (t == null ? "" : t.GetValue(d)));
                    d.Close();
                }
                else if (onDialog != null && (d is frmMOSEL || d is frmImport) && d.Visible)
                {
                    // onDialog is cleared before the call, because the action pumps messages and a
                    // nested Tick must not run it twice.
                    var a = onDialog;
                    onDialog = null;
                    a(d);
                }
            }
        }

        string Ini(string section, string key)
        {
            string sec = null;
            foreach (string l in File.ReadAllLines(prj))
            {
                // Brackets are trimmed from a header, so "[CFG]" gives CFG; lines before any
                // header have no section and never match.
                if (l.StartsWith("[")) sec = l.Trim('[', ']');
                else if (sec == section && l.StartsWith(key + "=")) return l.Substring(key.Length + 1);
            }
            // Returns null when the key is missing from that section.
            return null;
        }

        /// <summary>Sets (or, with null, removes) a key of the drive project.</summary>
        void SetIni(string section, string key, string value)
        {
            var lines = File.ReadAllLines(prj).ToList();
            // With a missing section h is -1, so only lines before the first header are searched
            // and the key is added at the top of the file.
            int h = lines.IndexOf("[" + section + "]");
            for (int i = h + 1; i < lines.Count && !lines[i].StartsWith("["); i++)
                if (lines[i].StartsWith(key + "=")) lines.RemoveAt(i--);
            // The new line goes directly under the header, so Ini finds it before any other copy.
            if (value != null) lines.Insert(h + 1, key + "=" + value);
            File.WriteAllLines(prj, lines);
        }

        frmMain Start()
        {
            f = new frmMain();
            f.Show();
            // DoEvents lets Load and Shown run; message boxes they open are closed by Tick.
            Application.DoEvents();
            return f;
        }

        static object Call(object target, string name, params object[] args)
        {
            var t = target as Type ?? target.GetType();
            // Given a Type, the member is invoked statically with a null instance; GetMethod by
            // name alone throws AmbiguousMatchException on overloads.
            return t.GetMethod(name, Any).Invoke(target is Type ? null : target, args);
        }

        static T Get<T>(object target, string name)
        {
            var t = target as Type ?? target.GetType();
            return (T)t.GetField(name, Any).GetValue(target is Type ? null : target);
        }

        void Click(Form form, string handler)
        {
            // The form itself is passed as sender.
            Call(form, handler, form, EventArgs.Empty);
            Application.DoEvents();
        }

        static string[] Rows(ListView lv)
        {
            // Each row becomes "text|first subitem", with "|Y" added for a yellow background, as
            // the default rows in PadRow and PedRow have.
            return lv.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text + (i.BackColor == Color.Yellow ? "|Y" : "")).ToArray();
        }

        /// <summary>Double-clicks a row; the dialog that opens is handed to act.</summary>
        void DoubleClick(ListView lv, int row, Action<frmMOSEL> act)
        {
            onDialog = d => act((frmMOSEL)d);
            // Shows the list's tab (1 for PAD, 2 for PED) before the row is selected.
            f.tabControl1.SelectedIndex = lv == f.lvP2 ? 1 : 2;
            Application.DoEvents();
            lv.Items[row].Selected = true;
            // The handler opens the modal dialog, and Tick runs act inside that dialog's loop
            // before this call returns.
            Call(f, lv == f.lvP2 ? "lvP2_MouseDoubleClick" : "lvP3_MouseDoubleClick", lv, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            // Cleared afterwards so an action for a dialog that never opened cannot catch a later
            // one.
            onDialog = null;
        }

        static void Pick(frmMOSEL d, string leaf)
        {
            // Only second-level nodes are searched, taking the first whose text starts with leaf,
            // and then OK is pressed.
            d.treeView1.SelectedNode = d.treeView1.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text.StartsWith(leaf));
            Call(d, "btnOk_Click", d, EventArgs.Empty);
        }

        static string Tree(frmMOSEL d)
        {
            // Gives "group:child,child;..." with every child cut before its first '[', e.g.
            // "Controlword:Controlword 2".
            return string.Join(";", d.treeView1.Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text.Split('[')[0]))));
        }

        /// <summary>
        /// Expected default rows; each carries "|Y" because default rows are drawn yellow.
        /// </summary>
        const string PadRow1 = "PAD 1|Controlword 1[1100.3][#1/1w]  U16|Y", PadRow2 = "PAD 2|Setpoint flow[2200.1][#10/1w]  I16|Y";
        const string PedRow1 = "PED 1|Statusword 1[1000.3][#101/1w]  U16|Y", PedRow2 = "PED 2|Actual flow[680.1][#110/1w]  I16|Y";

        [Fact]
        public void NoDriveProject_ShowsError2AndCloses()
        {
            Environment.SetEnvironmentVariable("C3MGR_PROJECT", Path.Combine(dir, "missing.ini"));
            Start();
            Assert.StartsWith("ERROR 2|No ", Assert.Single(boxes));
            Assert.EndsWith(" instance found !" + Environment.NewLine + "Fieldbus wizard will be closed !", boxes[0]);
            Assert.True(f.IsDisposed || !f.Visible);
        }

        [Fact]
        public void Profibus_ShowsDriveSettingsSlotsAndDefaults()
        {
            Start();
            // While the wizard is open it marks the project's main window disabled; after Finish
            // or Cancel it reads enabled again.
            Assert.Equal("disabled", Ini("PRJ", "MainWindow"));
            Assert.Equal(Color.LightGreen, Get<ToolStripLabel>(f, "lblC3Inst").BackColor);
            Assert.Equal("PROFIBUS wizard --  C3S025V2F10I20T20M21", f.Text);
            Assert.Equal("Run mode: Flow control", f.lblMode.Text);
            // The mode label must be wider than its text, so nothing is cut off.
            Assert.True(f.lblMode.Width > TextRenderer.MeasureText(f.lblMode.Text, f.lblMode.Font).Width);
            Assert.NotNull(f.imgFieldbus.Image);
            Assert.Equal(new[] { "PKW mode", "Error reaction" }, new[] { f.label2.Text, f.label3.Text });
            Assert.Equal(new object[] { "Without PKW", "With PKW" }, f.comboBox2.Items.Cast<object>());
            Assert.Equal("Without PKW|FaultStop", f.comboBox2.Text + "|" + f.comboBox3.Text);
            // Rows added beyond the defaults are not yellow, and the last row is the empty append
            // entry.
            Assert.Equal(new[] { PadRow1, PadRow2, "PAD 3|Setpoint position[2200.3][#12/2w]  I32", "|<append object>" }, Rows(f.lvP2));
            Assert.Equal(new[] { PedRow1, PedRow2, "PED 3|Actual position[680.5][#112/2w]  I32", "|<append object>" }, Rows(f.lvP3));
            Assert.Equal("PPO 6 (4 PZD) PAD 4w  PED 4w", f.lblINFO.Text);
            // a default row is not editable: no dialog opens
            bool opened = false;
            DoubleClick(f.lvP2, 0, d => { opened = true; d.Close(); });
            Assert.False(opened);
            f.lvP2.SelectedItems.Clear();
            // With no row selected, the handler shows no message box.
            Call(f, "lvP2_MouseDoubleClick", f.lvP2, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Assert.Empty(boxes);
        }

        [Fact]
        public void Profinet_LoadsDefaultsAndChannel()
        {
            // The order code lives in CFG key 10; I32 in place of I20 switches the wizard to
            // PROFINET.
            SetIni("CFG", "10", "C3S025V2F10I32T20M21");
            Start();
            Assert.Equal("PROFINET wizard --  C3S025V2F10I32T20M21", f.Text);
            Assert.Equal("Acyclic channel|Error reaction", f.label2.Text + "|" + f.label3.Text);
            Assert.Equal(3, f.comboBox2.Items.Count);
            Assert.Equal("No acyclic channel|No reaction", f.comboBox2.Text + "|" + f.comboBox3.Text);
            Assert.Equal(new[] { PadRow1, PadRow2, "|<append object>" }, Rows(f.lvP2));
            Assert.Equal(new[] { PedRow1, PedRow2, "|<append object>" }, Rows(f.lvP3));
            Assert.Equal("No acyclic channel I/O 2 Worte (PPO3)", f.lblINFO.Text);
            // Changing the channel recomputes the info label at once.
            f.comboBox2.SelectedIndex = 2;
            Assert.Equal("Acyclic channel DPV1 I/O 2 Worte (PPO15)", f.lblINFO.Text);
        }

        [Fact]
        public void Navigation_ButtonsFollowTab()
        {
            Start();
            Func<string> state = () => f.tabControl1.SelectedIndex + " " + f.btnBack.Enabled + " " + f.btnNext.Text;
            Assert.Equal("0 False Next >>", state());
            Click(f, "btnNext_Click");
            Assert.Equal("1 True Next >>", state());
            Click(f, "btnNext_Click");
            Assert.Equal("2 True Finish", state());
            Click(f, "btnBack_Click");
            Assert.Equal("1 True Next >>", state());
            // Picking a tab directly updates the buttons as Next and Back do.
            f.tabControl1.SelectedIndex = 0;
            Application.DoEvents();
            Assert.Equal("0 False Next >>", state());
        }

        [Fact]
        public void SettingChange_RecomputesPpoOnly()
        {
            Start();
            f.comboBox2.SelectedIndex = 1;
            Assert.Equal("PPO 11 (PKW, 4 PZD) PAD 4w  PED 4w", f.lblINFO.Text);
            // 476 still reads 1 here, whereas after Finish with the same choice it reads 2.
            Assert.Equal("1", Ini("CFG", "476"));
        }

        [Fact]
        public void MapPadSlot_DeleteAndDeviceFilter()
        {
            Start();
            string tree = null, title = null;
            // Row 3 is the append row, so the choice becomes slot 4.
            DoubleClick(f.lvP2, 3, d => { tree = Tree(d); title = d.Text + "|" + d.btnDel.Text; Pick(d, "Setpoint velocity"); });
            Assert.Equal("Controlword:Controlword 2;Setpoint:Setpoint pressure,Setpoint velocity", tree);
            Assert.Equal("Select PAD object for slot 4 = |Remove PAD", title);
            Assert.Equal("PAD 4|Setpoint velocity[2200.4][#13/2w]  I32", Rows(f.lvP2)[3]);
            // The PAD words grow from 4 to 6: 1+1+2 and the 2-word velocity.
            Assert.Equal("PPO 4 (6 PZD) PAD 6w  PED 4w", f.lblINFO.Text);

            // Removing slot 3 also drops slot 4, so only the two default rows and the append row
            // remain, with 2 PAD words.
            DoubleClick(f.lvP2, 2, d => Call(d, "btnDel_Click", d, EventArgs.Empty));
            Assert.Equal(new[] { PadRow1, PadRow2, "|<append object>" }, Rows(f.lvP2));
            Assert.Equal("PPO 6 (4 PZD) PAD 2w  PED 4w", f.lblINFO.Text);

            // With the device filter off, the tree offers more groups, such as Limit, and Setpoint
            // position again.
            Click(f, "disableDeviceFilterAllObjectsToolStripMenuItem_Click");
            DoubleClick(f.lvP2, 2, d => { tree = Tree(d); Call(d, "btnCancel_Click", d, EventArgs.Empty); });
            Assert.Equal("Controlword:Controlword 2;Limit:Limit current;Setpoint:Setpoint position,Setpoint pressure,Setpoint velocity", tree);
            Assert.Equal(3, f.lvP2.Items.Count);
        }

        [Fact]
        public void MapPedSlot_GroupNodeNotAccepted()
        {
            Start();
            string tree = null;
            bool openAfterGroupOk = false;
            DoubleClick(f.lvP3, 3, d =>
            {
                tree = Tree(d);
                // A group node is not a valid choice: OK leaves DialogResult at None and the
                // dialog stays open.
                d.treeView1.SelectedNode = d.treeView1.Nodes[0];
                Call(d, "btnOk_Click", d, EventArgs.Empty);
                openAfterGroupOk = d.DialogResult == DialogResult.None;
                Pick(d, "Statusword 2");
            });
            Assert.Equal("Actual:Actual pressure;Statusword:Statusword 2", tree);
            Assert.True(openAfterGroupOk);
            Assert.Equal("PED 4|Statusword 2[1000.4][#102/1w]  U16", Rows(f.lvP3)[3]);
            // PED words: 1+1+2 plus the 1-word Statusword 2 gives 5.
            Assert.Equal("PPO 7 (5 PZD) PAD 4w  PED 5w", f.lblINFO.Text);
        }

        [Fact]
        public void Finish_WritesDriveAndCloses()
        {
            Start();
            f.comboBox2.SelectedIndex = 1;
            f.comboBox3.SelectedIndex = 0;
            DoubleClick(f.lvP2, 3, d => Pick(d, "Controlword 2"));
            // Three clicks go from tab 0 to 1, to 2, and then Finish.
            for (int i = 0; i < 3; i++) Click(f, "btnNext_Click");
            Assert.True(f.IsDisposed || !f.Visible);
            Assert.Empty(boxes);
            var expect = new Dictionary<string, string> {
                { "476", "2" }, { "477", "1" }, { "478", "12" }, { "529", "5" }, { "559", "4" },
                { "501", "1100" }, { "511", "3" }, { "521", "1" }, { "503", "2200" }, { "513", "3" }, { "523", "12" },
                { "504", "1100" }, { "514", "4" }, { "524", "2" }, { "505", "0" }, { "4508", "0" }, { "4528", "0" },
                { "531", "1000" }, { "541", "3" }, { "551", "101" }, { "533", "680" }, { "543", "5" }, { "553", "112" }, { "534", "0" }, { "4558", "0" } };
            // The key is compared along with its value, so a failure names the key.
            foreach (var kv in expect) Assert.Equal(kv.Key + "=" + kv.Value, kv.Key + "=" + Ini("CFG", kv.Key));
            Assert.Equal("enabled|1", Ini("PRJ", "MainWindow") + "|" + Ini("PRJ", "OverviewRefreshed"));
        }

        [Fact]
        public void Finish_Over16Words_ErrorAndNothingWritten()
        {
            foreach (string n in new[] { "501", "502", "503", "504", "505", "506", "507", "508", "4501" })
            {
                SetIni("CFG", n, "2200");
                SetIni("CFG", (int.Parse(n) + 10).ToString(), "3");
            }
            Start();
            // The overflow is already reported while loading.
            Assert.Equal(new[] { "Configuration error|PAD: more than 16 words" }, boxes);
            string before = File.ReadAllText(prj);
            f.tabControl1.SelectedIndex = 2;
            Click(f, "btnNext_Click");
            Assert.Equal(2, boxes.Count);
            Assert.Equal(boxes[0], boxes[1]);
            Assert.True(f.Visible);
            // The failed Finish goes back to tab 1 and leaves the project file unchanged byte for
            // byte.
            Assert.Equal(1, f.tabControl1.SelectedIndex);
            Assert.Equal(before, File.ReadAllText(prj));
        }

        [Fact]
        public void Cancel_ClosesWithoutWriting()
        {
            Start();
            f.comboBox2.SelectedIndex = 1;
            // Only the part before [PRJ] is compared, because Cancel still sets MainWindow there.
            string cfg = File.ReadAllText(prj).Split(new[] { "[PRJ]" }, StringSplitOptions.None)[0];
            Click(f, "btnCancel_Click");
            Assert.True(f.IsDisposed || !f.Visible);
            Assert.Equal(cfg, File.ReadAllText(prj).Split(new[] { "[PRJ]" }, StringSplitOptions.None)[0]);
            Assert.Equal("enabled", Ini("PRJ", "MainWindow"));
        }

        [Fact]
        public void DebugStrip_SecretClicksAndResetSettings()
        {
            Start();
            var strip = Get<ToolStrip>(f, "tsDebug");
            Assert.False(strip.Visible);
            // This left and right click sequence on the picture box reveals the hidden strip.
            foreach (var b in new[] { MouseButtons.Left, MouseButtons.Left, MouseButtons.Right, MouseButtons.Right, MouseButtons.Left, MouseButtons.Left, MouseButtons.Right, MouseButtons.Left })
                Call(f, "pictureBox1_MouseDown", f, new MouseEventArgs(b, 1, 1, 1, 0));
            Assert.True(strip.Visible);
            Click(f, "resetSettingsToolStripMenuItem_Click");
            foreach (string k in new[] { "470", "476", "477", "478", "529", "559", "501", "511", "521", "531", "541", "551", "4508", "4518", "4558" })
                Assert.Equal(k + "=0", k + "=" + Ini("CFG", k));
            Assert.Equal(new[] { PadRow1, PadRow2, "|<append object>" }, Rows(f.lvP2));
            Assert.Equal(new[] { PedRow1, PedRow2, "|<append object>" }, Rows(f.lvP3));
            Assert.Equal("PPO 3 (2 PZD) PAD 2w  PED 2w", f.lblINFO.Text);
        }

        [Fact]
        public void Import_RebuildsMappingObjectsListsAndCopies()
        {
            // The current directory becomes the temp folder before the import runs; Dispose
            // restores it.
            Environment.CurrentDirectory = dir;
            Start();
            // without the source database the import stops and the mapping table keeps its rows
            Click(new frmImport(), "btnImportPDOBJ_Click");
            Assert.Equal("13", Sqlite(db, "SELECT COUNT(*) FROM MAPPINGOBJS;"));
            // The source database is created only now, in the temp folder, after the first attempt
            // found none.
            Sqlite(Path.Combine(dir, @"l:\PUBLIC\Compax3\objektDB\c3_beschreibung_3.mdb"), File.ReadAllText(Path.Combine(Root, "stubs/objektDB/c3_beschreibung_3.sql")));
            string[] import = null, i20t20 = null, all = null;
            string clip = null;
            // Runs inside frmImport's modal loop, which btnImport_Click opens.
            onDialog = d =>
            {
                var lb = ((frmImport)d).listBox1;
                Click(d, "btnImportPDOBJ_Click");
                import = lb.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                Assert.Equal(Color.White, lb.BackColor);
                // The last line, the summary, ends up selected.
                Assert.Equal(lb.Items.Count - 1, lb.SelectedIndex);
                Click(d, "btnListI20T20_Click");
                i20t20 = lb.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                Click(d, "btnListAll_Click");
                all = lb.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                Click(d, "btnCopy_Click");
                clip = Clipboard.GetText();
                d.Close();
            };
            Click(f, "btnImport_Click");
            Assert.StartsWith("Anzahl Objekte: 13 ", import.Last());
            Assert.Contains(" 1800.10  PD  14 I16   Limit driver's current I20T11;", import);
            Assert.Equal(13, i20t20.Length);
            Assert.Equal(" 680.1   PD 110 PED Actual flow", i20t20[2]);
            Assert.Equal(15, all.Length);
            Assert.StartsWith("List of all mapping objects (pdsigno > 0) " + DateTime.Now.ToShortDateString(), all[0]);
            Assert.Contains("1800.10  PD  14 PAD Limit driver's current I20T11; // ", all);
            // The clipboard holds the "all" list joined with "\n", with a trailing "\n".
            Assert.Equal(string.Join("\n", all) + "\n", clip);
            Assert.Equal("13", Sqlite(db, "SELECT COUNT(*) FROM MAPPINGOBJS;"));
            // sqlite3's default output separates columns with "|".
            Assert.Equal("Limit driver's current|I16|1|2|10|14| |2|I20T11;", Sqlite(db, "SELECT ONAME, OTYPE, WORDS, DSPWORDS, FLAGS, PDSIGNO, CANBusNo, DSPTYPE, IXXTXX FROM MAPPINGOBJS WHERE IDXSIDX = 1800010;"));
            // an object with neither a signal (300 is out of range) nor a CAN number is left out
            Assert.Equal("10|I20T20;|", Sqlite(db, "SELECT PDSIGNO, IXXTXX, (SELECT PDSIGNO FROM MAPPINGOBJS WHERE IDXSIDX = 900001) FROM MAPPINGOBJS WHERE IDXSIDX = 2200001;"));
            Assert.Equal("Import PDobj from object description database|Count objects: 13", Sqlite(db, "SELECT REM1, REM2 FROM CHANGELOG ORDER BY ID DESC LIMIT 1;"));
        }

        [Fact]
        public void NoDatabase_ListsAndDialogStayEmpty()
        {
            // Without the database file, the lists and the selection tree come out empty.
            File.Delete(db);
            SetIni("CFG", "10", "C3S025V2F10I20T11M21");
            // Removing these keys leaves the slots unmapped.
            foreach (string k in new[] { "501", "502", "503", "531", "532", "533" }) SetIni("CFG", k, null);
            Start();
            string tree = null;
            DoubleClick(f.lvP2, 0, d => { tree = Tree(d); d.Close(); });
            Assert.Equal("", tree);
            var imp = new frmImport();
            foreach (string b in new[] { "btnListI20T20_Click", "btnListAll_Click" })
            {
                Click(imp, b);
                // Each list still holds two lines without a database.
                Assert.Equal(2, imp.listBox1.Items.Count);
            }
        }

        [Theory]
        [InlineData("C3S025V2F10I20T20M21", true)]
        [InlineData("C3S025V2 F10 I32 T20 M21", true)]
        [InlineData("C3S025V2F10I10T20M21", false)]
        [InlineData("C3S025V2F10I21T20M21", false)]
        [InlineData("C3S025V2F10I20T20", false)]
        [InlineData("", false)]
        public void Rule_OrderCodeParsing(string code, bool ok)
        {
            Start();
            SetIni("CFG", "10", code);
            Assert.Equal(ok, fbConfig.InitFbConfig());
            // The code is kept without spaces whether it parses or not, so "" stays "".
            Assert.Equal(code.Replace(" ", ""), fbConfig.C3OrderCode);
        }

        [Theory]
        [InlineData(4, 6, 2, 2)]
        [InlineData(2, 2, 1, 3)]
        [InlineData(5, 2, 0, 7)]
        [InlineData(0, 0, 1, 3)]
        [InlineData(17, 1, 2, 1)]
        [InlineData(9, 9, 2, 30)]
        [InlineData(3, 16, 3, 29)]
        public void Rule_PpoTable(int pad, int ped, int pkw, int ppo)
        {
            // Call returns the PPO number boxed; the int expected value compares equal through
            // Equals.
            Assert.Equal(ppo, Call(typeof(fbConfig), "I20_PPO_Calc", pad, ped, pkw));
        }

        [Theory]
        [InlineData(3001, "Name[3.1][#5/2w]  I32")]
        [InlineData(2200004, "Name[2200.4][#5/2w]  I32")]
        [InlineData(1000, "Name[1.0][#5/2w]  I32")]
        [InlineData(999, "")]
        public void Rule_PxDname(int idxSidx, string text)
        {
            // Index and subindex come from IdxSidx / 1000 and % 1000: 2200004 gives 2200.4 and
            // 3001 gives 3.1; 999 gives an empty text.
            Assert.Equal(text, fbConfig.GUI_Ixx_PxDname(new MappingObj { IdxSidx = idxSidx, Name = "Name", PdSigNo = 5, Words = 2, Type = "I32" }));
        }

        [Theory]
        [InlineData(false, 1, 501)]
        [InlineData(true, 1, 531)]
        [InlineData(false, 9, 4501)]
        [InlineData(true, 16, 4538)]
        public void Rule_SlotSplitIntoLineAndIndex(bool ped, int slot, int key)
        {
            Start();
            // Line, index and signal go to key, key+10 and key+20; e.g. PED slot 16 maps to 4538,
            // so 4548 and 4558.
            Assert.True((bool)Call(typeof(fbConfig), "I20_SetPxD", ped, slot, new MappingObj { IdxSidx = 2200004, PdSigNo = 13 }));
            Assert.Equal("2200|4|13", Ini("CFG", key.ToString()) + "|" + Ini("CFG", (key + 10).ToString()) + "|" + Ini("CFG", (key + 20).ToString()));
            Assert.Equal(2200004, Call(typeof(fbConfig), "I20_GetPxD", ped, slot));
            SetIni("CFG", (key + 10).ToString(), null);
            Assert.Equal(2200000, Call(typeof(fbConfig), "I20_GetPxD", ped, slot));
        }
    }
}
