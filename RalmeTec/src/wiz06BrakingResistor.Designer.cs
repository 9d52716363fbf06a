namespace RalmeTec
{
    partial class wiz06BrakingResistor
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
            this.cbxBRMode = new System.Windows.Forms.ComboBox();
            this.lblBRwid = new System.Windows.Forms.Label();
            this.edtBRwid = new System.Windows.Forms.TextBox();
            this.lblBRpow = new System.Windows.Forms.Label();
            this.edtBRpow = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cbxBRMode
            // 
            this.cbxBRMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBRMode.Location = new System.Drawing.Point(20, 100);
            this.cbxBRMode.Name = "cbxBRMode";
            this.cbxBRMode.Size = new System.Drawing.Size(300, 21);
            this.cbxBRMode.TabIndex = 0;
            this.cbxBRMode.SelectedIndexChanged += new System.EventHandler(this.cbxBRMode_SelectedIndexChanged);
            // 
            // lblBRwid
            // 
            this.lblBRwid.Location = new System.Drawing.Point(20, 140);
            this.lblBRwid.Name = "lblBRwid";
            this.lblBRwid.Size = new System.Drawing.Size(180, 20);
            // 
            // edtBRwid
            // 
            this.edtBRwid.Location = new System.Drawing.Point(210, 140);
            this.edtBRwid.Name = "edtBRwid";
            this.edtBRwid.Size = new System.Drawing.Size(110, 20);
            this.edtBRwid.TabIndex = 1;
            // 
            // lblBRpow
            // 
            this.lblBRpow.Location = new System.Drawing.Point(20, 170);
            this.lblBRpow.Name = "lblBRpow";
            this.lblBRpow.Size = new System.Drawing.Size(180, 20);
            // 
            // edtBRpow
            // 
            this.edtBRpow.Location = new System.Drawing.Point(210, 170);
            this.edtBRpow.Name = "edtBRpow";
            this.edtBRpow.Size = new System.Drawing.Size(110, 20);
            this.edtBRpow.TabIndex = 2;
            // 
            // wiz06BrakingResistor
            // 
            this.Controls.Add(this.cbxBRMode);
            this.Controls.Add(this.lblBRwid);
            this.Controls.Add(this.edtBRwid);
            this.Controls.Add(this.lblBRpow);
            this.Controls.Add(this.edtBRpow);
            this.Name = "wiz06BrakingResistor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.ComboBox cbxBRMode;
        public System.Windows.Forms.Label lblBRwid;
        public System.Windows.Forms.TextBox edtBRwid;
        public System.Windows.Forms.Label lblBRpow;
        public System.Windows.Forms.TextBox edtBRpow;
    }
}
