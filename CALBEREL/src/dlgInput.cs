using System.Windows.Forms;

namespace CALBEREL
{
    public partial class dlgInput : Form
    {
        /// <summary>
        /// One-value input box. frmMain sets the texts and may show the same instance again;
        /// OK ends with DialogResult.OK, Cancel with DialogResult.Cancel.
        /// </summary>
        public dlgInput()
        {
            InitializeComponent();
        }
    }
}
