namespace RalmeTec
{
    partial class wiz99DCPSelector
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbxDCPType = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lbxDCPType
            // 
            this.lbxDCPType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxDCPType.Location = new System.Drawing.Point(0, 81);
            this.lbxDCPType.Name = "lbxDCPType";
            this.lbxDCPType.Size = new System.Drawing.Size(488, 334);
            this.lbxDCPType.TabIndex = 0;
            // 
            // wiz99DCPSelector
            // 
            this.Controls.Add(this.lbxDCPType);
            this.Controls.SetChildIndex(this.lbxDCPType, 0);
            this.Name = "wiz99DCPSelector";
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.ListBox lbxDCPType;
    }
}
