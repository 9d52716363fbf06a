using System.Collections.Generic;

namespace RalmeTec
{
    /// <summary>
    /// Selector and refresh mode: the DCP types of table DCPTYPE; the selected row gives the new
    /// drive type, motor, pump and voltage mode.
    /// </summary>
    public partial class wiz99DCPSelector : RalmeTec.ucWizardPage
    {
        private List<string[]> types = new List<string[]>();

        public wiz99DCPSelector()
        {
            InitializeComponent();
            wizData = new wizMetaData(99, "DCP");
        }

        /// <summary>
        /// Fills the list and selects the project's current DCP code (MSR 2999), which refresh
        /// mode then writes again without user input; an unknown code leaves no selection.
        /// </summary>
        public void InitWizard()
        {
            string code = "";
            Core.c3.IPC_RdCFGMsrValue(2999, ref code, "");
            types = Core.DB_GetDCPTypes();
            lbxDCPType.Items.Clear();
            foreach (string[] t in types)
            {
                lbxDCPType.Items.Add(t[0]);
            }
            lbxDCPType.SelectedIndex = lbxDCPType.Items.IndexOf(code);
        }

        private string Selected(int col)
        {
            if (lbxDCPType.SelectedIndex < 0) return "";
            return types[lbxDCPType.SelectedIndex][col];
        }

        public string DCPcode { get { return Selected(0); } }
        public string DCP_PumpCode { get { return Selected(1); } }
        public string DCP_MotorCode { get { return Selected(2); } }
        public string Compax3_NewType { get { return Selected(3); } }
        /// <summary>
        /// The six '-'-separated parts of the DCP code.
        /// </summary>
        public string[] DCPxxx { get { return DCPcode.Split('-'); } }

        public int I90_GetVoltageMode()
        {
            int mode;
            int.TryParse(Selected(4), out mode);
            return mode;
        }
    }
}
