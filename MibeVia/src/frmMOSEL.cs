using System;
using System.Windows.Forms;

namespace MibeVia
{
    /// <summary>
    /// Mapping object selection. The caller fills treeView1 with group nodes and, below them,
    /// leaves that carry their MappingObj in Tag. OK takes a selected leaf, Delete a blank object
    /// (removal), Cancel changes nothing.
    /// </summary>
    public partial class frmMOSEL : Form
    {
        public MappingObj selObj;

        public frmMOSEL(MappingObj current)
        {
            InitializeComponent();
            selObj = current;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only a leaf holds an object; a group node is not accepted.
            MappingObj m = treeView1.SelectedNode == null ? null : treeView1.SelectedNode.Tag as MappingObj;
            if (m == null) return;
            selObj = m;
            DialogResult = DialogResult.OK;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            selObj = new MappingObj();
            DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
