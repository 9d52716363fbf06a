/*
 * Setpoint input wizard page, id 7: a change of the combo box goes to the shared Core.dcpConfig
 * controller, and each range box writes its text to its own register through Data.SetIroom when it
 * loses focus.
 */
using System;

namespace RalmeTec
{
    public partial class wiz07SetpointInput : RalmeTec.ucWizardPage
    {
        public wiz07SetpointInput(string name)
        {
            InitializeComponent();
            wizData = new wizMetaData(7, name);
        }

        private void cbxSPI_SelectedIndexChanged(object sender, EventArgs e)
        {
            Core.dcpConfig.GUI_Setpoint_Changed();
        }

        /// <summary>
        /// The range values are stored when focus leaves the box; an entry that does not parse is dropped.
        /// </summary>
        private void edtINmin_Leave(object sender, EventArgs e)
        {
            // Input range min and max go to 3806 and 3807, output min and max to 3808 and 3809.
            Core.dcpConfig.Data.SetIroom(3806, edtINmin.Text);
        }

        private void edtINmax_Leave(object sender, EventArgs e)
        {
            Core.dcpConfig.Data.SetIroom(3807, edtINmax.Text);
        }

        private void edtOUTmin_Leave(object sender, EventArgs e)
        {
            Core.dcpConfig.Data.SetIroom(3808, edtOUTmin.Text);
        }

        private void edtOUTmax_Leave(object sender, EventArgs e)
        {
            Core.dcpConfig.Data.SetIroom(3809, edtOUTmax.Text);
        }
    }
}
