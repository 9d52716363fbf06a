/*
 * Gear-type and ratio lists start empty; speed, inertia and hint panels start hidden.
 */
using System.Windows.Forms;

namespace CALBEREL
{
    public partial class ucGEAR : UserControl
    {
        public ucGEAR()
        {
            InitializeComponent();
        }
    }
}
