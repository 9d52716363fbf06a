/*
 * These xUnit tests drive the ETH wizard's frmMain inside the test process through reflection.
 * Each job test stores registry values under its own process id and builds the form with an opened
 * database connection. It then runs the first timer tick by hand, picks combo entries, clicks
 * handlers and checks the status label, the buttons and the values written back. Other tests start
 * the exe as a child process with command-line switches, or call single check methods on a form
 * that is never shown. The assembly attribute runs tests one at a time, since
 * Application.OpenForms and DoEvents are process-wide.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using CALBEREL;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit calls Dispose after every test; it closes the form and removes the registry tree of the
/// last process id that Store recorded.
/// </summary>
public class CalberelTests : IDisposable
{
    /// <summary>
    /// The trailing backslash lets a process id be appended directly; "\ETH" is added below that
    /// for the wizard's values.
    /// </summary>
    const string PrcKey = @"Software\Seldelio Fennotor GmbH\EMD COMMON\PrcID\";
    /// <summary>
    /// Instance members of any visibility, so private fields and event handlers of the form can be
    /// reached.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    frmMain form;
    /// <summary>
    /// Process id whose registry tree Dispose deletes; 0 means nothing was stored.
    /// </summary>
    int prc;

    public void Dispose()
    {
        if (form != null && !form.IsDisposed) { form.Close(); form.Dispose(); }
        // With false as the second argument, DeleteSubKeyTree does not throw when the key is
        // already gone.
        if (prc != 0) Registry.CurrentUser.DeleteSubKeyTree(PrcKey + prc, false);
    }

    #region helpers
    /// <summary>
    /// These helpers throw NullReferenceException when the member name does not exist, because
    /// GetField or GetProperty then returns null.
    /// </summary>
    static object Field(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
    static void SetField(object o, string name, object v) { o.GetType().GetField(name, Any).SetValue(o, v); }
    static object Prop(object o, string name) { return o.GetType().GetProperty(name, Any).GetValue(o); }
    static object Call(object o, string name, params object[] a)
    {
        // Takes the first method with the right name and parameter count; argument types are not
        // compared, so same-count overloads are not told apart.
        var m = o.GetType().GetMethods(Any).First(x => x.Name == name && x.GetParameters().Length == a.Length);
        return m.Invoke(o, a);
    }
    ucETH Eth { get { return (ucETH)Field(form, "wizETH"); } }
    ucGEAR Gear { get { return (ucGEAR)Field(form, "wizGEAR"); } }
    Label Status { get { return (Label)Field(form, "lblStatus"); } }
    Button Btn(string name) { return (Button)Field(form, name); }
    /// <summary>
    /// The handler gets a null sender; DoEvents then lets the messages the handler queued run
    /// before the test asserts.
    /// </summary>
    void Click(string name) { Call(form, name + "_Click", null, EventArgs.Empty); Application.DoEvents(); }

    /// <summary>Stored values under PrcID\p\ETH, as the drive manager leaves them.</summary>
    void Store(int p, params string[] nameValue)
    {
        prc = p;
        // The whole tree for p is deleted first, so values from an earlier run never leak in; with
        // no pairs, no ETH key is created at all.
        Registry.CurrentUser.DeleteSubKeyTree(PrcKey + p, false);
        if (nameValue.Length == 0) return;
        using (var k = Registry.CurrentUser.CreateSubKey(PrcKey + p + @"\ETH"))
            for (int i = 0; i < nameValue.Length; i += 2) k.SetValue(nameValue[i], nameValue[i + 1]);
    }

    /// <summary>Shows frmMain (Load), then runs its first timer tick for process id p at once.</summary>
    void Start(int p)
    {
        // The tree is cleared only for a new id, so values stored just before by Store(p, ...)
        // survive, as CancelWritesCancelled and RestoresStoredCodeAndGear need.
        if (prc != p) Store(p);
        form = new frmMain(new string[0]);
        // The test host's folder is not the exe's, so the connection to the built database is
        // made here; Load keeps it when it finds no file.
        var db = typeof(frmMain).Assembly.GetType("System.Data.OleDb.OleDbConnection");
        // The connection type is resolved by name from the assembly that holds frmMain, and it
        // points at DB/SYNOVEL.mdb beside the test binaries.
        var c = Activator.CreateInstance(db, "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB", "SYNOVEL.mdb"));
        db.GetMethod("Open").Invoke(c, null);
        // This must happen before Show, because Show runs Load.
        SetField(form, "mdbETH", c);
        form.Show();
        ((Timer)Field(form, "timer1")).Enabled = false;
        SetField(form, "c3mgrPRCID", p);
        Call(form, "timer1_Tick", null, EventArgs.Empty);
        Application.DoEvents();
    }

    /// <summary>
    /// Keeps the first space-separated token of each item, e.g. "K1A - Flange IEC71 B14" gives
    /// "K1A".
    /// </summary>
    static string[] Refs(ComboBox c) { return c.Items.Cast<object>().Select(x => x.ToString().Split(' ')[0]).ToArray(); }
    static void Pick(ComboBox c, string prefix)
    {
        // Takes the first item that starts with prefix; setting SelectedIndex fires the change
        // handler, which refills the following combos.
        int i = c.Items.Cast<object>().ToList().FindIndex(x => x.ToString().StartsWith(prefix));
        Assert.True(i >= 0, prefix + " not in " + string.Join(",", Refs(c)));
        c.SelectedIndex = i;
        Application.DoEvents();
    }
    void Configure(params string[] parts)
    {
        // cbx8 is left out, since it only ever offers "N" and takes it by itself; eight parts
        // therefore fill steps 1-7 and 9 and leave cbx10 open.
        var cbx = new[] { Eth.cbx1, Eth.cbx2, Eth.cbx3, Eth.cbx4, Eth.cbx5, Eth.cbx6, Eth.cbx7, Eth.cbx9, Eth.cbx10 };
        for (int i = 0; i < parts.Length; i++) Pick(cbx[i], parts[i]);
    }

    /// <summary>
    /// Opens read-only and returns null when the ETH key does not exist.
    /// </summary>
    static RegistryKey EthKey(int p) { return Registry.CurrentUser.OpenSubKey(PrcKey + p + @"\ETH"); }

    /// <summary>Runs the exe beside the tests (its DB folder is there too) and waits for it to end.</summary>
    static void RunExe(string args)
    {
        // The exe path is quoted so a folder with spaces still reaches mono as one argument;
        // UseShellExecute must be false to pass EnvironmentVariables.
        var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CALBEREL.exe") + "\" " + args) { UseShellExecute = false };
        // MONO_IOMAP=all makes Mono ignore case and backslash differences in file paths.
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (var p = Process.Start(psi))
        {
            bool ended = p.WaitForExit(20000);
            // A process that is still running after 20 seconds is killed before the assert fails,
            // so it does not outlive the test.
            if (!ended) p.Kill();
            Assert.True(ended, "the wizard did not close by itself");
        }
    }
    #endregion

    #region jobs
    [Theory]
    [InlineData(0, "ETH Konfiguration v")]
    [InlineData(1, "ETH configuration v")]
    [InlineData(2, "Configuration ETH v")]
    public void LanguageFromCommandLine(int lang, string title)
    {
        // Ids 9011 to 9013, one per language; with no pairs, Store leaves this process no open ETH
        // key, so EthKey can read what the child wrote.
        Store(9011 + lang);
        RunExe("-P=" + prc + " -L=" + lang + " -REFRESH");
        using (var k = EthKey(prc))
            Assert.StartsWith(title, (string)k.GetValue("Caption"));
    }

    /// <summary>
    /// Each pick filters the next step's list, and Next stays disabled until the code is complete.
    /// </summary>
    [Fact]
    public void TenStepsFilteredToACompleteCode()
    {
        Start(9001);
        Assert.Equal("ETH configuration v1.0.0.0", form.Text);
        Assert.Equal(new[] { "Cancel", "Back", "Next" }, new[] { Btn("btnCancel").Text, Btn("btnBack").Text, Btn("btnNext").Text });
        Assert.Equal("Ratio", Gear.gbxRatio.Text);

        Pick(Eth.cbx1, "ETH032");
        Assert.Equal(new[] { "M05", "M10", "M16" }, Refs(Eth.cbx2));
        Pick(Eth.cbx2, "M05");
        Assert.Equal(new[] { "A", "B", "C", "E" }, Refs(Eth.cbx3));
        Pick(Eth.cbx3, "A");
        Assert.Equal(new[] { "1", "2" }, Refs(Eth.cbx4));
        Pick(Eth.cbx4, "1");
        Assert.Equal(new[] { "XXX", "K1A", "K1B", "P1A", "P1G" }, Refs(Eth.cbx5));
        Pick(Eth.cbx5, "P1A");
        Assert.Equal(new[] { "A", "D" }, Refs(Eth.cbx6));
        Pick(Eth.cbx6, "A");
        Assert.Equal(new[] { "C", "L", "R" }, Refs(Eth.cbx7));
        Assert.False(Btn("btnNext").Enabled);
        Pick(Eth.cbx7, "R");
        Assert.Equal("N", Refs(Eth.cbx8).Single());     // the only N option is taken
        Assert.Equal(new[] { "0100", "0200", "1000", "XXXX" }, Refs(Eth.cbx9));
        Pick(Eth.cbx9, "0100");
        Assert.Equal(new[] { "A" }, Refs(Eth.cbx10));    // rod R refuses IP65 and IP67
        Pick(Eth.cbx10, "A");

        // The code is the picked refs joined in order: ETH032+M05+A+1+P1A+A+R+N+0100+A.
        Assert.Equal("ETH032M05A1P1AARN0100A", Status.Text);
        Assert.Equal(Color.LightGreen, Status.BackColor);
        Assert.True(Btn("btnNext").Enabled);
    }

    /// <summary>
    /// Picking XXXX opens a modal input dialog; a UI-thread Timer answers it from inside that
    /// dialog's own message loop.
    /// </summary>
    [Fact]
    public void UserStrokeDialogClampsAndKeeps()
    {
        Start(9003);
        Configure("ETH050", "M10", "C", "3", "K1F", "A", "C", "0200");
        var seen = new System.Collections.Generic.List<string>();
        var answers = new System.Collections.Generic.Queue<string>(new[] { "5000", "abc" });
        object handled = null;
        var driver = new Timer { Interval = 100 };
        driver.Tick += (s, e) =>
        {
            // A snapshot, because closing a form changes OpenForms while it is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // handled skips a form that was answered but is still visible while it closes; it
                // is reset once a tick finds nothing new.
                if (!f.Visible || f == form || f == handled) continue;
                handled = f;
                var d = f as dlgInput;
                if (d != null)
                {
                    seen.Add(d.Text + "|" + d.label1.Text + "|" + d.textBox1.Text);
                    d.textBox1.Text = answers.Dequeue();
                    d.btnOK.PerformClick();
                }
                else
                {
                    seen.Add("box");
                    // Setting DialogResult closes the modal message box.
                    f.DialogResult = DialogResult.Yes;      // Yes: offer the clamped value again
                }
                // Only one form is handled per tick.
                return;
            }
            handled = null;
        };
        driver.Start();
        Pick(Eth.cbx9, "XXXX");
        driver.Stop();

        // 5000 is above the 1200 maximum, so a box appears and the dialog comes back with 1200;
        // "abc" then leaves 1200 in place without another dialog.
        Assert.Equal(new[] { "Stroke length (4 digits)|50 ... 1200 mm|200", "box", "Stroke length (4 digits)|50 ... 1200 mm|1200" }, seen);
        Assert.Equal(1200, (int)Field(form, "ETH_Hublaenge"));
        Pick(Eth.cbx10, "A");
        Assert.Equal("ETH050M10C3K1FACN1200A", Status.Text);
    }

    /// <summary>
    /// The offered gear types depend on the flange and stroke chosen on the ETH page.
    /// </summary>
    [Fact]
    public void GearPageFollowsFlange()
    {
        Start(9004);
        Configure("ETH032", "M05", "A", "1", "P1A", "A", "C", "0100", "A");
        Click("btnNext");
        Assert.False(Gear.lblHint.Visible);             // inline, 100 mm: no hint
        var types = Gear.cbxGEARTYPE;
        Assert.Equal(new[] { "No gear", "Customer gear", "G2060 planetary gear" }, types.Items.Cast<string>());

        Pick(types, "No gear");
        Assert.True(Btn("btnNext").Enabled);
        Assert.Equal("Configuration ok", Status.Text);

        Pick(types, "Customer");
        Assert.True(Gear.gbxInertia.Visible && Gear.gbxMaxSpeed.Visible && Gear.edtRatio.Visible);
        // A customer ratio of 0 disables Next; a ratio of 1 enables it again.
        Gear.edtRatio.Text = "0";
        Assert.False(Btn("btnNext").Enabled);
        Assert.Equal("No gear selected", Status.Text);
        Gear.edtRatio.Text = "1";
        Assert.True(Btn("btnNext").Enabled);

        Pick(types, "G2060");
        Assert.Equal(new[] { "3", "5", "10" }, Gear.cbxRatio.Items.Cast<string>());
        Assert.Equal(-1, Gear.cbxRatio.SelectedIndex);  // ratio 1 is not offered (10 is no match)
        Assert.False(Btn("btnNext").Enabled);
        Pick(Gear.cbxRatio, "5");
        Assert.True(Btn("btnNext").Enabled);
        Assert.Equal(Color.LightGreen, Status.BackColor);

        Click("btnBack");
        // P1G with a 200 mm stroke switches the gear list to the belt gear and shows the hint.
        Pick(Eth.cbx5, "P1G");
        Pick(Eth.cbx9, "0200");
        Click("btnNext");
        Assert.Equal(new[] { "No gear", "Customer gear", "G1003 belt gear" }, types.Items.Cast<string>());
        Assert.True(Gear.lblHint.Visible);              // the long-stroke hint is shown
        Assert.StartsWith("Long stroke", Gear.lblHint.Text);
    }

    [Fact]
    public void BackKeepsTheCylinder()
    {
        Start(9005);
        Configure("ETH032", "M10", "C", "2", "K1A", "D", "L", "0200", "C");
        Click("btnNext");
        Assert.True(Gear.Visible);
        Click("btnBack");
        Assert.True(Eth.Visible);
        Assert.Equal("ETH032M10C2K1ADLN0200C", Status.Text);
        Assert.Equal("K1A - Flange IEC71 B14", Eth.cbx5.Text);
        Assert.True(Btn("btnNext").Enabled);
        // Back is disabled again on the first page.
        Assert.False(Btn("btnBack").Enabled);
    }

    [Fact]
    public void FinishWritesTheValues()
    {
        Start(9006);
        Configure("ETH050", "M10", "C", "3", "K1F", "A", "C", "0200", "B");
        Click("btnNext");
        Pick(Gear.cbxGEARTYPE, "Customer");
        Gear.edtRatio.Text = "4";
        Gear.edtInertia.Text = "7";
        Gear.edtMaxSpeed.Text = "3000";
        Click("btnNext");
        // Either outcome counts, as the form may be hidden or disposed after Finish.
        Assert.True(form.IsDisposed || !form.Visible);

        using (var k = EthKey(prc))
        {
            // Returns null for a missing value, so a missing value fails as a mismatch.
            Func<string, string> v = n => (string)k.GetValue(n);
            Assert.Equal("VALID", v("Values"));
            Assert.Equal("ETH050M10C3K1FACN0200B", v("ETHCode"));
            // The stroke is written as the number 200, not as the "0200" code digits.
            Assert.Equal("200", v("ETHHub"));
            Assert.Equal("5010", v("ETHTypID"));
            Assert.Equal("C - Motor parallel, top", v("ETH_INFO1"));
            Assert.Equal("B - IP65", v("ETH_INFO8"));
            Assert.Equal("1", v("ETHParallel"));
            Assert.Equal("10", v("ETHLeadScrew"));
            Assert.Equal("589", v("ETHFORCEFACTOR"));     // parallel columns
            Assert.Equal("40", v("ETHTORQUE100"));
            Assert.Equal("1200", v("ETHSTROKEMAX"));
            Assert.Equal("1", v("GearTypeID"));
            Assert.Equal("Customer gear", v("GearType"));
            Assert.Equal("4", v("GearRatio"));
            Assert.Equal("3000", v("GearMaxSpeed"));
            Assert.Equal("7", v("GearInertia"));
        }
    }

    [Fact]
    public void CancelWritesCancelled()
    {
        // Stored before Start with the same id, so Start keeps the VALID value for Cancel to
        // overwrite.
        Store(9007, "Values", "VALID");
        Start(9007);
        Click("btnCancel");
        using (var k = EthKey(prc))
            Assert.Equal("cancelled", k.GetValue("Values"));
    }

    [Fact]
    public void RestoresStoredCodeAndGear()
    {
        Store(9008, "ETHCode", "ETH050M10C3K1FACN0250A", "ETHHub", "250",
            "GearTypeID", "1", "GearType", "Customer gear", "GearRatio", "4", "GearMaxSpeed", "3000", "GearInertia", "7");
        Start(9008);
        Assert.Equal("ETH050M10C3K1FACN0250A", Status.Text);
        // 250 is not a listed stroke, so it comes back through the XXXX entry while the status
        // still shows 0250.
        Assert.StartsWith("XXXX", Eth.cbx9.Text);
        Assert.True(Btn("btnNext").Enabled);
        Click("btnNext");
        Assert.Equal("Customer gear", Gear.cbxGEARTYPE.Text);
        Assert.Equal(new[] { "4", "7", "3000" }, new[] { Gear.edtRatio.Text, Gear.edtInertia.Text, Gear.edtMaxSpeed.Text });
        Assert.True(Btn("btnNext").Enabled);
    }

    [Fact]
    public void RefreshRewritesAndCloses()
    {
        // Values starts as "cancelled", so VALID proves the refresh rewrote it.
        Store(9009, "ETHCode", "ETH032M05A1P1AACN0100A", "ETHHub", "100",
            "GearTypeID", "2060", "GearType", "G2060 planetary gear", "GearRatio", "5", "Values", "cancelled");
        RunExe("-P=" + prc + " -REFRESH");
        // Store opened this process's ETH key, so the child's writes are read from Mono's registry
        // file instead.
        var values = ChildValues(prc);
        Assert.Equal("VALID", values["Values"]);
        Assert.Equal("ETH032M05A1P1AACN0100A", values["ETHCode"]);
        Assert.Equal("3205", values["ETHTypID"]);
        Assert.Equal("0", values["ETHParallel"]);
        Assert.Equal("1257", values["ETHFORCEFACTOR"]);  // inline columns, no torques
        Assert.Equal("0", values["ETHTORQUE100"]);
        Assert.Equal("6000", values["GearMaxSpeed"]);    // GEAR row 2060 ;5;
        Assert.Equal("11", values["GearInertia"]);
    }

    /// <summary>
    /// What another process wrote: Mono's registry keeps keys this process has opened in memory,
    /// so the stored file is read.
    /// </summary>
    static System.Collections.Generic.Dictionary<string, string> ChildValues(int p)
    {
        // The path under ~/.mono/registry is spelled in lower case, with the id and an "eth"
        // folder holding values.xml.
        string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
            ".mono/registry/CurrentUser/software/seldelio fennotor gmbh/emd common/prcid/" + p + "/eth/values.xml");
        // Each value element becomes one entry keyed by its name attribute; a missing file or a
        // duplicate name throws.
        return System.Xml.Linq.XDocument.Load(file).Root.Elements("value")
            .ToDictionary(x => (string)x.Attribute("name"), x => x.Value);
    }
    #endregion

    #region rules
    /// <summary>
    /// Each case sets the code chosen so far and asks a single step check whether one option is
    /// allowed.
    /// </summary>
    [Theory]
    [InlineData("ETH080", "DB_Check03MxxA_Option", "80,B", false)]
    [InlineData("ETH032", "DB_Check03MxxA_Option", "32,B", true)]
    [InlineData("ETH032", "DB_Check04MxxA1_Option", "32,A,3", false)]
    [InlineData("ETH050", "DB_Check04MxxA1_Option", "50,A,3", true)]
    [InlineData("ETH080", "DB_Check04MxxA1_Option", "80,E,1", false)]
    [InlineData("ETH050M10A1", "DB_Check05MotorFlansch", "K1F", false)]
    [InlineData("ETH050M10C3", "DB_Check05MotorFlansch", "K1F", true)]
    [InlineData("ETH032M10C", "DB_Check05MotorFlansch", "K1F", false)]
    [InlineData("ETH100M10A", "DB_Check05MotorFlansch", "XXX", true)]
    [InlineData("ETH032M05B", "DB_Check06MontageArt", "B", false)]
    [InlineData("ETH032M05E", "DB_Check06MontageArt", "D", false)]
    [InlineData("ETH032M05C", "DB_Check06MontageArt", "B", true)]
    [InlineData("ETH032", "DB_Check07Kolbenstange", "E,R", false)]
    [InlineData("ETH100", "DB_Check07Kolbenstange", "A,C", false)]
    [InlineData("ETH050", "DB_Check07Kolbenstange", "A,R", true)]
    [InlineData("ETH032", "DB_Check09Hub", "32,1200", false)]
    [InlineData("ETH050", "DB_Check09Hub", "50,1200", true)]
    [InlineData("ETH032", "DB_Check10IPOption", "A,L,B", false)]
    [InlineData("ETH032", "DB_Check10IPOption", "J,C,C", false)]
    [InlineData("ETH032", "DB_Check10IPOption", "A,C,C", true)]
    [InlineData("ETH032", "DB_Check10IPOption", "N,R,A", true)]
    public void StepFilters(string code, string check, string args, bool expected)
    {
        // The form is never shown, so Load does not run and only the fields set here matter.
        form = new frmMain(new string[0]);
        SetField(form, "ETH_OrderCode", code);
        var m = typeof(frmMain).GetMethod(check, Any);
        // Arguments are paired with parameters in order; a part becomes an int where the parameter
        // is int, e.g. "32,A,3" gives 32, "A", "3" or "A", 3 by the declared types.
        var a = args.Split(',').Zip(m.GetParameters(), (s, p) => p.ParameterType == typeof(int) ? (object)int.Parse(s) : s).ToArray();
        Assert.Equal(expected, (bool)m.Invoke(form, a));
    }

    [Theory]
    [InlineData(32, 50, 1000)]
    [InlineData(50, 50, 1200)]
    [InlineData(80, 100, 1600)]
    [InlineData(100, 100, 2000)]
    public void StrokeLimitsPerSize(int size, int min, int max)
    {
        form = new frmMain(new string[0]);
        // The bool result is ignored; the call is made to fill the min and max fields, e.g. size
        // 50 gives 50 to 1200, the range the stroke dialog showed.
        Call(form, "DB_Check09Hub", size, 0);
        Assert.Equal(new[] { min, max }, new[] { (int)Field(form, "ETH_MinHublaenge"), (int)Field(form, "ETH_MaxHublaenge") });
    }

    [Theory]
    [InlineData(0, "", "", "", true)]
    [InlineData(1, "1", "0", "0", true)]
    [InlineData(1, "2", "x", "y", true)]        // unparsable speed and inertia count as 0
    [InlineData(1, "0", "0", "0", false)]
    [InlineData(1, "abc", "0", "0", false)]
    [InlineData(1, "2", "-1", "0", false)]
    [InlineData(1, "2", "0", "-1", false)]
    [InlineData(2060, "3", "", "", true)]
    [InlineData(2060, "2", "", "", false)]
    [InlineData(2060, null, "", "", false)]     // no ratio chosen in the list
    [InlineData(500, "5", "", "", false)]
    [InlineData(-1, "5", "", "", false)]
    public void GearConfigurationOK(int typeId, string ratio, string speed, string inertia, bool expected)
    {
        form = new frmMain(new string[0]);
        // A fresh gear page is swapped into the form's field, so the check reads these controls
        // only.
        var g = new ucGEAR();
        SetField(form, "wizGEAR", g);
        // One dummy entry is selected, so the type combo always has a selection.
        g.cbxGEARTYPE.Items.Add("gear");
        g.cbxGEARTYPE.SelectedIndex = 0;
        SetField(form, "GEAR_TypeID", typeId);
        SetField(form, "GEAR_Ratio", 50);           // an earlier ratio must not count
        // Types above 1000 read their ratio from the list (offering 2 and 3); the others read it
        // from the text box.
        if (typeId > 1000)
        {
            g.cbxRatio.Items.AddRange(new object[] { "2", "3" });
            if (ratio != null) g.cbxRatio.SelectedItem = ratio;
        }
        else g.edtRatio.Text = ratio;
        g.edtMaxSpeed.Text = speed;
        g.edtInertia.Text = inertia;
        Assert.Equal(expected, (bool)Call(form, "GEAR_ConfigurationOK"));
    }
    #endregion
}
