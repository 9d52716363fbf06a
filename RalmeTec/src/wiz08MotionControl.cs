/*
 * Motion control wizard page, id 8, whose grid passes each finished cell edit and each resize to
 * the shared Core.dcpConfig controller.
 */
using System;
using System.Windows.Forms;

namespace RalmeTec
{
    public partial class wiz08MotionControl : RalmeTec.ucWizardPage
    {
        public wiz08MotionControl(string name)
        {
            InitializeComponent();
            wizData = new wizMetaData(8, name);
        }

        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The event args carry the row and column index of the edited cell.
            Core.dcpConfig.GUI_EndEditParam(grid, e);
        }

        private void grid_SizeChanged(object sender, EventArgs e)
        {
            // The grid is sized while the controller is still creating its pages.
            if (Core.dcpConfig == null) return;
            Core.dcpConfig.GUI_SizeChanged(grid);
        }
    }
}
