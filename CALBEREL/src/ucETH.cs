/*
 * Hosts eleven public fixed-choice lists of ETH codes, all built by InitializeComponent.
 */
using System.Windows.Forms;

namespace CALBEREL
{
    public partial class ucETH : UserControl
    {
        public ucETH()
        {
            InitializeComponent();
        }
    }
}
