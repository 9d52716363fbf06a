using System.Windows.Forms;

namespace CALBEREL
{
    public partial class ucMOTOR : UserControl
    {
        public ucMOTOR()
        {
            // Motor page; nothing selects it yet, so it stays empty.
            InitializeComponent();
        }
    }
}
