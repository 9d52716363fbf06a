using System;
using System.Windows.Forms;

namespace RalmeTec
{
    public partial class wiz09Limits : RalmeTec.ucWizardPage
    {
        public wiz09Limits(string name)
        {
            InitializeComponent();
            wizData = new wizMetaData(9, name);
        }

        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Core.dcpConfig.GUI_EndEditParam(grid, e);
        }

        private void grid_SizeChanged(object sender, EventArgs e)
        {
            // The grid is sized while the controller is still creating its pages.
            if (Core.dcpConfig == null) return;
            Core.dcpConfig.GUI_SizeChanged(grid);
        }

        /// <summary>
        /// Runs while a combo cell is still being edited, so GUI_CbxParamChanged reads the edited value.
        /// </summary>
        private void grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            Core.dcpConfig.GUI_CbxParamChanged(grid);
        }

        /// <summary>
        /// Mono raises no CurrentCellDirtyStateChanged for a combo cell. Once the choice is committed,
        /// EditedFormattedValue equals the value.
        /// </summary>
        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            Core.dcpConfig.GUI_CbxParamChanged(grid);
        }
    }
}
