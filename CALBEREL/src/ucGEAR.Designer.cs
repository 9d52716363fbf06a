namespace CALBEREL
{
    partial class ucGEAR
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxGEARTYPE = new System.Windows.Forms.ComboBox();
            this.gbxRatio = new System.Windows.Forms.GroupBox();
            this.edtRatio = new System.Windows.Forms.TextBox();
            this.cbxRatio = new System.Windows.Forms.ComboBox();
            this.gbxMaxSpeed = new System.Windows.Forms.GroupBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.edtMaxSpeed = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.gbxInertia = new System.Windows.Forms.GroupBox();
            this.edtInertia = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.lblHint = new System.Windows.Forms.Label();
            this.gbxRatio.SuspendLayout();
            this.gbxMaxSpeed.SuspendLayout();
            this.gbxInertia.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxGEARTYPE
            // 
            this.cbxGEARTYPE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxGEARTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGEARTYPE.FormattingEnabled = true;
            this.cbxGEARTYPE.Location = new System.Drawing.Point(14, 18);
            this.cbxGEARTYPE.Name = "cbxGEARTYPE";
            this.cbxGEARTYPE.Size = new System.Drawing.Size(407, 21);
            this.cbxGEARTYPE.TabIndex = 14;
            // 
            // gbxRatio
            // 
            this.gbxRatio.Controls.Add(this.edtRatio);
            this.gbxRatio.Controls.Add(this.cbxRatio);
            this.gbxRatio.Location = new System.Drawing.Point(14, 54);
            this.gbxRatio.Name = "gbxRatio";
            this.gbxRatio.Size = new System.Drawing.Size(407, 53);
            this.gbxRatio.TabIndex = 15;
            this.gbxRatio.TabStop = false;
            this.gbxRatio.Text = "Ratio";
            // 
            // edtRatio
            // 
            this.edtRatio.Location = new System.Drawing.Point(301, 20);
            this.edtRatio.Name = "edtRatio";
            this.edtRatio.Size = new System.Drawing.Size(100, 20);
            this.edtRatio.TabIndex = 16;
            // 
            // cbxRatio
            // 
            this.cbxRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRatio.FormattingEnabled = true;
            this.cbxRatio.Location = new System.Drawing.Point(181, 19);
            this.cbxRatio.Name = "cbxRatio";
            this.cbxRatio.Size = new System.Drawing.Size(90, 21);
            this.cbxRatio.TabIndex = 15;
            // 
            // gbxMaxSpeed
            // 
            this.gbxMaxSpeed.Controls.Add(this.textBox4);
            this.gbxMaxSpeed.Controls.Add(this.edtMaxSpeed);
            this.gbxMaxSpeed.Controls.Add(this.textBox1);
            this.gbxMaxSpeed.Location = new System.Drawing.Point(14, 140);
            this.gbxMaxSpeed.Name = "gbxMaxSpeed";
            this.gbxMaxSpeed.Size = new System.Drawing.Size(407, 53);
            this.gbxMaxSpeed.TabIndex = 16;
            this.gbxMaxSpeed.TabStop = false;
            this.gbxMaxSpeed.Text = "Max. speed";
            this.gbxMaxSpeed.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(301, 75);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(100, 20);
            this.textBox4.TabIndex = 16;
            // 
            // edtMaxSpeed
            // 
            this.edtMaxSpeed.Location = new System.Drawing.Point(301, 19);
            this.edtMaxSpeed.Name = "edtMaxSpeed";
            this.edtMaxSpeed.Size = new System.Drawing.Size(100, 20);
            this.edtMaxSpeed.TabIndex = 16;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(301, 19);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 16;
            // 
            // gbxInertia
            // 
            this.gbxInertia.Controls.Add(this.edtInertia);
            this.gbxInertia.Controls.Add(this.textBox2);
            this.gbxInertia.Location = new System.Drawing.Point(14, 196);
            this.gbxInertia.Name = "gbxInertia";
            this.gbxInertia.Size = new System.Drawing.Size(407, 53);
            this.gbxInertia.TabIndex = 17;
            this.gbxInertia.TabStop = false;
            this.gbxInertia.Text = "Inertia";
            this.gbxInertia.Visible = false;
            // 
            // edtInertia
            // 
            this.edtInertia.Location = new System.Drawing.Point(301, 19);
            this.edtInertia.Name = "edtInertia";
            this.edtInertia.Size = new System.Drawing.Size(100, 20);
            this.edtInertia.TabIndex = 16;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(301, 19);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            this.textBox2.TabIndex = 16;
            // 
            // lblHint
            // 
            this.lblHint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHint.Location = new System.Drawing.Point(15, 262);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(404, 101);
            this.lblHint.TabIndex = 18;
            this.lblHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHint.Visible = false;
            // 
            // ucGEAR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.gbxInertia);
            this.Controls.Add(this.gbxMaxSpeed);
            this.Controls.Add(this.gbxRatio);
            this.Controls.Add(this.cbxGEARTYPE);
            this.Name = "ucGEAR";
            this.Size = new System.Drawing.Size(440, 380);
            this.gbxRatio.ResumeLayout(false);
            this.gbxRatio.PerformLayout();
            this.gbxMaxSpeed.ResumeLayout(false);
            this.gbxMaxSpeed.PerformLayout();
            this.gbxInertia.ResumeLayout(false);
            this.gbxInertia.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ComboBox cbxGEARTYPE;
        public System.Windows.Forms.GroupBox gbxRatio;
        public System.Windows.Forms.ComboBox cbxRatio;
        public System.Windows.Forms.GroupBox gbxMaxSpeed;
        public System.Windows.Forms.GroupBox gbxInertia;
        public System.Windows.Forms.TextBox edtRatio;
        public System.Windows.Forms.TextBox textBox4;
        public System.Windows.Forms.TextBox edtMaxSpeed;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox edtInertia;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.Label lblHint;
    }
}
