namespace RalmeTec
{
    partial class wiz07SetpointInput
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
            this.cbxSPI = new System.Windows.Forms.ComboBox();
            this.lblInput = new System.Windows.Forms.Label();
            this.edtINmin = new System.Windows.Forms.TextBox();
            this.edtINmax = new System.Windows.Forms.TextBox();
            this.lblOutput = new System.Windows.Forms.Label();
            this.edtOUTmin = new System.Windows.Forms.TextBox();
            this.edtOUTmax = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cbxSPI
            // 
            this.cbxSPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSPI.Location = new System.Drawing.Point(20, 100);
            this.cbxSPI.Name = "cbxSPI";
            this.cbxSPI.Size = new System.Drawing.Size(300, 21);
            this.cbxSPI.TabIndex = 0;
            this.cbxSPI.SelectedIndexChanged += new System.EventHandler(this.cbxSPI_SelectedIndexChanged);
            // 
            // lblInput
            // 
            this.lblInput.Location = new System.Drawing.Point(20, 140);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(180, 20);
            // 
            // edtINmin
            // 
            this.edtINmin.Location = new System.Drawing.Point(210, 140);
            this.edtINmin.Name = "edtINmin";
            this.edtINmin.Size = new System.Drawing.Size(80, 20);
            this.edtINmin.TabIndex = 1;
            this.edtINmin.Leave += new System.EventHandler(this.edtINmin_Leave);
            // 
            // edtINmax
            // 
            this.edtINmax.Location = new System.Drawing.Point(300, 140);
            this.edtINmax.Name = "edtINmax";
            this.edtINmax.Size = new System.Drawing.Size(80, 20);
            this.edtINmax.TabIndex = 2;
            this.edtINmax.Leave += new System.EventHandler(this.edtINmax_Leave);
            // 
            // lblOutput
            // 
            this.lblOutput.Location = new System.Drawing.Point(20, 170);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(180, 20);
            // 
            // edtOUTmin
            // 
            this.edtOUTmin.Location = new System.Drawing.Point(210, 170);
            this.edtOUTmin.Name = "edtOUTmin";
            this.edtOUTmin.Size = new System.Drawing.Size(80, 20);
            this.edtOUTmin.TabIndex = 3;
            this.edtOUTmin.Leave += new System.EventHandler(this.edtOUTmin_Leave);
            // 
            // edtOUTmax
            // 
            this.edtOUTmax.Location = new System.Drawing.Point(300, 170);
            this.edtOUTmax.Name = "edtOUTmax";
            this.edtOUTmax.Size = new System.Drawing.Size(80, 20);
            this.edtOUTmax.TabIndex = 4;
            this.edtOUTmax.Leave += new System.EventHandler(this.edtOUTmax_Leave);
            // 
            // wiz07SetpointInput
            // 
            this.Controls.Add(this.cbxSPI);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.edtINmin);
            this.Controls.Add(this.edtINmax);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.edtOUTmin);
            this.Controls.Add(this.edtOUTmax);
            this.Name = "wiz07SetpointInput";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.ComboBox cbxSPI;
        public System.Windows.Forms.Label lblInput;
        public System.Windows.Forms.TextBox edtINmin;
        public System.Windows.Forms.TextBox edtINmax;
        public System.Windows.Forms.Label lblOutput;
        public System.Windows.Forms.TextBox edtOUTmin;
        public System.Windows.Forms.TextBox edtOUTmax;
    }
}
