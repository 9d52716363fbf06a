using System;
using System.Windows.Forms;
using C3_Communication;

namespace RalmeTec
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
            // c3 first: the wizard controller reads its page titles from the database that c3 locates.
            Core.c3 = new C3ipc(Handle);
            Core.dcpConfig = new DCPconfig(this);
        }

        protected override void WndProc(ref Message m)
        {
            if (Core.c3 != null)
            {
                Core.c3.C3MGR_WmCopyDataMessage(ref m);
            }
            base.WndProc(ref m);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            if (!Core.c3.C3Mgr_ConnectionOK())
            {
                MessageBox.Show("No drive manager instance found !" + Environment.NewLine + "DCP wizard will be closed !", "ERROR 2", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            // In configuration mode an invalid device leaves an empty tree, so the navigation is hidden.
            // The selector sets the DCP code of such a project, so it keeps its Next.
            if (!Core.dcpConfig.GUI_WizardInit() && Core.c3.DCPConfigMode) Core.dcpConfig.GUI_HideNavBtns();
            // Built in Load, because refresh mode closes the form inside it.
            Core.dcpConfig.GUI_BuildWizTree();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (Core.dcpConfig.GUI_GoNext()) Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Core.dcpConfig.GUI_GoBack();
        }

        private void tvWiz_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Core.dcpConfig.GUI_NewWizardSelected();
        }
    }
}
