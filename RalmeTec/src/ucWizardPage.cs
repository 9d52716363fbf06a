using System.Drawing;
using System.Windows.Forms;

namespace RalmeTec
{
    /// <summary>
    /// Base of every wizard page: its meta data and the picture strip at the top, which the
    /// pages' designer code already finds in Controls.
    /// </summary>
    public class ucWizardPage : UserControl
    {
        public wizMetaData wizData;
        protected PictureBox pictureBox1;
        private bool initialized;

        public ucWizardPage()
        {
            pictureBox1 = new PictureBox();
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Dock = DockStyle.Top;
            pictureBox1.Size = new Size(488, 81);
            pictureBox1.TabStop = false;
            Controls.Add(pictureBox1);
            Size = new Size(488, 415);
        }

        public void SetInitializedFlag()
        {
            initialized = true;
        }

        public bool IsInitialized
        {
            get { return initialized; }
        }
    }

    /// <summary>
    /// Page id, title and the tree node the page sits on.
    /// </summary>
    public class wizMetaData
    {
        public wizMetaData(int id, string name)
        {
            ID = id;
            WizName = name;
        }

        public int ID { get; private set; }
        public string WizName { get; private set; }
        public int TreeNodeID { get; set; }
        public TreeNode WizTreeNode { get; set; }
    }
}
