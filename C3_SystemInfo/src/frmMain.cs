/*
 * Fills the form's two lists when it loads: Core.Initialize runs first, then the upper list gets
 * installation and hardware facts and the lower list gets the other installations held in
 * Core.OtherInstalls. The buttons work on these lists. One copies customer data from the selected
 * other installation and appends the result to the upper list. One copies both lists to the
 * clipboard as text, two open modal dialogs, and one closes the form. Positions in the lower list
 * serve as indexes into Core.OtherInstalls.
 */
using System;
using System.Windows.Forms;

namespace C3_SystemInfo
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Initialize runs before either list is filled, so both display methods read Core's
            // state only after it.
            Core.Initialize(null);
            GUI_ShowInfo();
            GUI_ShowOtherInstalls();
        }

        /// <summary>
        /// One plain line per fact: the installation found by Core.Initialize, then the system.
        /// </summary>
        private void GUI_ShowInfo()
        {
            // Clearing first keeps a repeated call from doubling the lines.
            lbxInfo.Items.Clear();
            bool found = C3_InstallInfo.Cpx3_ExePath != "";
            // The version is shown only beside a found path; otherwise the fallback text stands
            // alone.
            lbxInfo.Items.Add("C3MGR2.EXE: " + (found ? C3_InstallInfo.Cpx3_ExePath + "  version " + C3_InstallInfo.C3MGR2_Version : "not found, no installation registered"));
            lbxInfo.Items.Add("BIN folder: " + C3_InstallInfo.Cpx3_BINPath);
            lbxInfo.Items.Add("DB folder: " + C3_InstallInfo.Cpx3_DBPath);
            lbxInfo.Items.Add("Release: " + C3_InstallInfo.C3_Release + "  DB version: " + C3_InstallInfo.C3_MDB_VersionsInfo);
            lbxInfo.Items.Add("Compax3.ini: " + C3_InstallInfo.C3_Inipath);
            lbxInfo.Items.Add("OCX: " + C3_InstallInfo.Cpx3_OcxPath);
            lbxInfo.Items.Add("Installation OK: " + C3_InstallInfo.C3_InstallationOK + "  Portable: " + C3_InstallInfo.PortableInstallation);
            lbxInfo.Items.Add("PIET: " + C3_InstallInfo.PIET_BINPath + "  DB: " + C3_InstallInfo.PIET_DBPath);
            lbxInfo.Items.Add("CAM: " + C3_InstallInfo.CAM_ExePath);
            lbxInfo.Items.Add("CODESYS: " + C3_InstallInfo.CODESYS_ExePath);
            lbxInfo.Items.Add("SafePLC: " + C3_InstallInfo.SAFEPLC_ExePath + "  " + C3_InstallInfo.C3COMMLIB_DllPath);
            lbxInfo.Items.Add("Template DevDir: " + C3_InstallInfo.TEMPLATE_DEVDIR + "  IDE: " + C3_InstallInfo.TEMPLATE_IDE);
            lbxInfo.Items.Add("Processor: " + Core.HW_GetProcessorName());
            lbxInfo.Items.Add(string.Format("Physical memory: {0} MB total, {1} MB available, {2} % used",
                Core.HW_GetMemoryInfo(Core.MemoryInfo.TotalPhysMemory, Core.MemorySize.MBytes),
                Core.HW_GetMemoryInfo(Core.MemoryInfo.AvailPhysMemory, Core.MemorySize.MBytes),
                Core.HW_GetPhysMemoryFullPercent()));
            lbxInfo.Items.Add("Administrator: " + Core.USER_IsAdministrator() + "  64-bit OS: " + OSInfo.Is64BitOperatingSystem());
            // Adds one line per target returned; with no targets, no line is added.
            foreach (string target in Core.REG_CODESYS_RdTargets())
            {
                lbxInfo.Items.Add("CODESYS target: " + target);
            }
        }

        private void GUI_ShowOtherInstalls()
        {
            // Cleared before the check, so each entry of Core.OtherInstalls gets exactly one line,
            // in the same order.
            lbxOtherInstalls.Items.Clear();
            Core.ADMIN_CheckOtherInstalls();
            foreach (C3_InstInfo info in Core.OtherInstalls)
            {
                lbxOtherInstalls.Items.Add(string.Format("{0}{1}  motors: {2}  cylinders: {3}  valves: {4}  customer data: {5}",
                    info.C3MGR_ReleaseInfo, info.GetReleaseInfo(), info.CustomerMotors, info.CustomerCylinders, info.CustomerValves, info.HasCustomerData()));
            }
        }

        private void btnCopyCustomerData_Click(object sender, EventArgs e)
        {
            // With no selection SelectedIndex is -1, and nothing is copied.
            if (lbxOtherInstalls.SelectedIndex < 0) { return; }
            // The list index matches Core.OtherInstalls only while that list is unchanged since
            // GUI_ShowOtherInstalls filled the box.
            C3_InstInfo info = Core.OtherInstalls[lbxOtherInstalls.SelectedIndex];
            bool ok = Core.ADMIN_CopyCustomerDB2ReleaseFolder(info.C3MGR_DBPath, true);
            // The outcome goes into lbxInfo, so the clipboard copy includes it too.
            lbxInfo.Items.Add(string.Format("Copy customer data from {0}: {1}  log: {2}", info.C3MGR_DBPath, ok ? "done" : "not done", Core.InstallLogPath));
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after ShowDialog returns.
            using (var frm = new frmSettings())
            {
                frm.ShowDialog(this);
            }
        }

        private void btnHelper_Click(object sender, EventArgs e)
        {
            using (var frm = new frmHelper())
            {
                frm.ShowDialog(this);
            }
        }

        private void btnCopyClip_Click(object sender, EventArgs e)
        {
            var lines = new System.Text.StringBuilder();
            // Upper list first, then lower, each item ending in a newline. For example, 3 info
            // lines and 1 installation give 4 lines.
            foreach (object line in lbxInfo.Items) { lines.AppendLine(line.ToString()); }
            foreach (object line in lbxOtherInstalls.Items) { lines.AppendLine(line.ToString()); }
            Clipboard.SetText(lines.ToString());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
