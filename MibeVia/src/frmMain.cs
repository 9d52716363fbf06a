/*
 * Main window of the fieldbus wizard. Each user event is passed on to fbConfig or Core: navigation
 * buttons, tab changes, list double-clicks, panel painting, settings combo changes and toolbar
 * menu items. The constructor hands the form to Core, and Load closes the window if the C3
 * connection or fbConfig setup fails. FormClosing shuts Core down. Window messages reach the C3
 * manager before the base handler runs. A hidden click sequence on the logo toggles the debug
 * toolbar.
 */
using MibeVia.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MibeVia
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Step in the logo click sequence: 0 idle, 1 after one left click, 2 after two left
        /// clicks, 3 after a following right click.
        /// </summary>
        private int debugTab;

        public frmMain()
        {
            InitializeComponent();
            // Core receives the form only after InitializeComponent has created every control.
            Core.InitializeCore(this);
            debugTab = 0;
        }

        protected override void WndProc(ref Message m)
        {
            // While Core.c3 is unset the C3 hook is skipped, and every message still goes on to
            // base.WndProc.
            if (Core.c3 != null)
            {
                Core.c3.C3MGR_WmCopyDataMessage(ref m);
            }
            base.WndProc(ref m);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // If the connection check or InitFbConfig fails, an error is shown and Close is
            // called. The debug toolbar is hidden whenever the connection check passes, including
            // after a failed InitFbConfig.
            if (Core.c3.C3Mgr_ConnectionOK())
            {
                lblC3Inst.Text = Core.c3.C3Mgr_GetProcessInfo();
                lblC3Inst.BackColor = Color.LightGreen;
                lblWizardVersion.Text = Core.FB_GetAssemblyVersion();
                if (!fbConfig.InitFbConfig())
                {
                    Core.GUI_ShowError(1, "Invalid conditions to execute wizard", "Fieldbus wizard will be closed !");
                    Close();
                }
                tsDebug.Visible = false;
            }
            else
            {
                Core.GUI_ShowError(2, "No C3 ServoManager instance found !", "Fieldbus wizard will be closed !");
                Close();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            fbConfig.USER_NextClicked();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            fbConfig.USER_BackClicked();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            fbConfig.USER_CancelClicked();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Core.ShutdownCore();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            fbConfig.GUI_TabPageChanged();
        }

        private void lvP2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            fbConfig.GUI_PLC2C3_DoubleClicked(e);
        }

        private void lvP3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            fbConfig.GUI_C32PLC_DoubleClicked(e);
        }

        private void pnlP2_Paint(object sender, PaintEventArgs e)
        {
            fbConfig.GUI_Draw_PADPED_Graph(pnlP2, true);
        }

        private void pnlP3_Paint_1(object sender, PaintEventArgs e)
        {
            fbConfig.GUI_Draw_PADPED_Graph(pnlP3, false);
        }

        private void Settings_SelectedIndexChanged(object sender, EventArgs e)
        {
            fbConfig.USER_SettingsCanged();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            Core.DB_ImportfromDKFolder();
        }

        /// <summary>
        /// Advances debugTab on each mouse press over the logo. The sequence left, left, right,
        /// left flips tsDebug.Visible. A wrong button at step 1 or 2 resets the sequence to 0, and
        /// a non-left press at step 0 leaves it at 0. At step 3 any button resets it to 0, but only
        /// a left click toggles. Example: left, right gives 0→1→0.
        /// </summary>
        private void EnableDebugTab(MouseEventArgs e)
        {
            if (debugTab == 0)
            {
                if (e.Button == MouseButtons.Left)
                {
                    debugTab = 1;
                }
            }
            else if (debugTab == 1)
            {
                if (e.Button == MouseButtons.Left)
                {
                    debugTab = 2;
                }
                else
                {
                    debugTab = 0;
                }
            }
            else if (debugTab == 2)
            {
                if (e.Button == MouseButtons.Right)
                {
                    debugTab = 3;
                }
                else
                {
                    debugTab = 0;
                }
            }
            else if (debugTab == 3)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Toggles the toolbar, so the same sequence shows it or hides it again.
                    tsDebug.Visible = !tsDebug.Visible;
                }
                debugTab = 0;
            }
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            EnableDebugTab(e);
        }

        private void resetSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fbConfig.GUI_ResetFBSettings();
        }

        private void disableDeviceFilterAllObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fbConfig.DeviceFilterEnabled = false;
        }

        private void enableDeviceFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fbConfig.DeviceFilterEnabled = true;
        }
    }
}
