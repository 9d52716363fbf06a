using System;

namespace RalmeTec
{
    public partial class wiz06BrakingResistor : RalmeTec.ucWizardPage
    {
        public wiz06BrakingResistor(string name)
        {
            InitializeComponent();
            wizData = new wizMetaData(6, name);
        }

        private void cbxBRMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            Core.dcpConfig.GUI_BrakingResistorChanged();
        }

        /// <summary>
        /// Copies resistance and power into 210 and 211; false as soon as one is not a number.
        /// </summary>
        public bool GetValues()
        {
            if (!Core.dcpConfig.Data.SetIroom(210, edtBRwid.Text)) return false;
            if (!Core.dcpConfig.Data.SetIroom(211, edtBRpow.Text)) return false;
            return true;
        }
    }
}
