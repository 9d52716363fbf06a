using System;
using System.Windows.Forms;

namespace MibeVia
{
    /// <summary>
    /// Import functions of the debug strip: each button runs one of Core's list box helpers on
    /// listBox1.
    /// </summary>
    public partial class frmImport : Form
    {
        public frmImport()
        {
            InitializeComponent();
        }

        private void btnImportPDOBJ_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            Core.DB_Do_ImportPDOBJfromDKFolder(listBox1);
        }

        private void btnListI20T20_Click(object sender, EventArgs e)
        {
            Core.DB_Do_GetListOfI20T20_MappingObjects(listBox1);
        }

        private void btnListAll_Click(object sender, EventArgs e)
        {
            Core.DB_Do_GetListOfAllMappingObjects(listBox1);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            Core.GUI_CopyListBoxToClipboard(listBox1);
        }
    }
}
