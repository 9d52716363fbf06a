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
    }
}
