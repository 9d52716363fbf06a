namespace C3_SystemInfo
{
    partial class frmSettings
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblAttention = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpSYSTEM = new System.Windows.Forms.TabPage();
            this.lblLastUsedComport = new System.Windows.Forms.Label();
            this.lblDefaultC3Type = new System.Windows.Forms.Label();
            this.tpOpt = new System.Windows.Forms.TabPage();
            this.chkOPT3 = new System.Windows.Forms.CheckBox();
            this.chkOPT2 = new System.Windows.Forms.CheckBox();
            this.chkOPT1 = new System.Windows.Forms.CheckBox();
            this.tpDebug = new System.Windows.Forms.TabPage();
            this.lblDEBUG5 = new System.Windows.Forms.Label();
            this.chkDEBUG5 = new System.Windows.Forms.CheckBox();
            this.chkDEBUG4 = new System.Windows.Forms.CheckBox();
            this.chkDEBUG3 = new System.Windows.Forms.CheckBox();
            this.chkDEBUG2 = new System.Windows.Forms.CheckBox();
            this.chkDEBUG1 = new System.Windows.Forms.CheckBox();
            this.tpCodesys = new System.Windows.Forms.TabPage();
            this.cbxTask500Instructions = new System.Windows.Forms.ComboBox();
            this.lblTask500Size = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpSYSTEM.SuspendLayout();
            this.tpOpt.SuspendLayout();
            this.tpDebug.SuspendLayout();
            this.tpCodesys.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.White;
            this.pnlTop.Controls.Add(this.lblAttention);
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Controls.Add(this.panel3);
            this.pnlTop.Controls.Add(this.pictureBox2);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(633, 64);
            this.pnlTop.TabIndex = 5;
            // 
            // lblAttention
            // 
            this.lblAttention.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAttention.ForeColor = System.Drawing.Color.Red;
            this.lblAttention.Location = new System.Drawing.Point(126, 9);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.Size = new System.Drawing.Size(370, 16);
            this.lblAttention.TabIndex = 7;
            this.lblAttention.Text = "ATTENTION: All changes are effective immediately !";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(221, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(225, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "All changes on YOUR own risk !";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(29)))));
            this.panel3.Location = new System.Drawing.Point(8, 51);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(618, 6);
            this.panel3.TabIndex = 6;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(8, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(89, 35);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpSYSTEM);
            this.tabControl1.Controls.Add(this.tpOpt);
            this.tabControl1.Controls.Add(this.tpDebug);
            this.tabControl1.Controls.Add(this.tpCodesys);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 64);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(633, 403);
            this.tabControl1.TabIndex = 6;
            // 
            // tpSYSTEM
            // 
            this.tpSYSTEM.Controls.Add(this.lblLastUsedComport);
            this.tpSYSTEM.Controls.Add(this.lblDefaultC3Type);
            this.tpSYSTEM.Location = new System.Drawing.Point(4, 22);
            this.tpSYSTEM.Name = "tpSYSTEM";
            this.tpSYSTEM.Padding = new System.Windows.Forms.Padding(3);
            this.tpSYSTEM.Size = new System.Drawing.Size(625, 377);
            this.tpSYSTEM.TabIndex = 2;
            this.tpSYSTEM.Text = "SYSTEM";
            this.tpSYSTEM.UseVisualStyleBackColor = true;
            // 
            // lblLastUsedComport
            // 
            this.lblLastUsedComport.AutoSize = true;
            this.lblLastUsedComport.Location = new System.Drawing.Point(20, 45);
            this.lblLastUsedComport.Name = "lblLastUsedComport";
            this.lblLastUsedComport.Size = new System.Drawing.Size(35, 13);
            this.lblLastUsedComport.TabIndex = 0;
            this.lblLastUsedComport.Text = "label1";
            // 
            // lblDefaultC3Type
            // 
            this.lblDefaultC3Type.AutoSize = true;
            this.lblDefaultC3Type.Location = new System.Drawing.Point(20, 23);
            this.lblDefaultC3Type.Name = "lblDefaultC3Type";
            this.lblDefaultC3Type.Size = new System.Drawing.Size(35, 13);
            this.lblDefaultC3Type.TabIndex = 0;
            this.lblDefaultC3Type.Text = "label1";
            // 
            // tpOpt
            // 
            this.tpOpt.Controls.Add(this.chkOPT3);
            this.tpOpt.Controls.Add(this.chkOPT2);
            this.tpOpt.Controls.Add(this.chkOPT1);
            this.tpOpt.Location = new System.Drawing.Point(4, 22);
            this.tpOpt.Name = "tpOpt";
            this.tpOpt.Padding = new System.Windows.Forms.Padding(3);
            this.tpOpt.Size = new System.Drawing.Size(625, 377);
            this.tpOpt.TabIndex = 0;
            this.tpOpt.Text = "Optimization";
            this.tpOpt.UseVisualStyleBackColor = true;
            // 
            // chkOPT3
            // 
            this.chkOPT3.AutoSize = true;
            this.chkOPT3.Location = new System.Drawing.Point(23, 91);
            this.chkOPT3.Name = "chkOPT3";
            this.chkOPT3.Size = new System.Drawing.Size(131, 17);
            this.chkOPT3.TabIndex = 9;
            this.chkOPT3.Text = "Advanced status view";
            this.chkOPT3.UseVisualStyleBackColor = true;
            this.chkOPT3.CheckedChanged += new System.EventHandler(this.chkOPT3_CheckedChanged);
            // 
            // chkOPT2
            // 
            this.chkOPT2.AutoSize = true;
            this.chkOPT2.Location = new System.Drawing.Point(23, 68);
            this.chkOPT2.Name = "chkOPT2";
            this.chkOPT2.Size = new System.Drawing.Size(175, 17);
            this.chkOPT2.TabIndex = 1;
            this.chkOPT2.Text = "XML - developer terminal active";
            this.chkOPT2.UseVisualStyleBackColor = true;
            this.chkOPT2.CheckedChanged += new System.EventHandler(this.chkOPT2_CheckedChanged);
            // 
            // chkOPT1
            // 
            this.chkOPT1.AutoSize = true;
            this.chkOPT1.Location = new System.Drawing.Point(23, 45);
            this.chkOPT1.Name = "chkOPT1";
            this.chkOPT1.Size = new System.Drawing.Size(173, 17);
            this.chkOPT1.TabIndex = 0;
            this.chkOPT1.Text = "Full object tree visible (OTREE)";
            this.chkOPT1.UseVisualStyleBackColor = true;
            this.chkOPT1.CheckedChanged += new System.EventHandler(this.chkOPT1_CheckedChanged);
            // 
            // tpDebug
            // 
            this.tpDebug.Controls.Add(this.lblDEBUG5);
            this.tpDebug.Controls.Add(this.chkDEBUG5);
            this.tpDebug.Controls.Add(this.chkDEBUG4);
            this.tpDebug.Controls.Add(this.chkDEBUG3);
            this.tpDebug.Controls.Add(this.chkDEBUG2);
            this.tpDebug.Controls.Add(this.chkDEBUG1);
            this.tpDebug.Location = new System.Drawing.Point(4, 22);
            this.tpDebug.Name = "tpDebug";
            this.tpDebug.Padding = new System.Windows.Forms.Padding(3);
            this.tpDebug.Size = new System.Drawing.Size(625, 377);
            this.tpDebug.TabIndex = 1;
            this.tpDebug.Text = "DEBUG !!";
            this.tpDebug.UseVisualStyleBackColor = true;
            // 
            // lblDEBUG5
            // 
            this.lblDEBUG5.AutoSize = true;
            this.lblDEBUG5.Location = new System.Drawing.Point(17, 188);
            this.lblDEBUG5.Name = "lblDEBUG5";
            this.lblDEBUG5.Size = new System.Drawing.Size(54, 13);
            this.lblDEBUG5.TabIndex = 8;
            this.lblDEBUG5.Text = "Log Level";
            // 
            // chkDEBUG5
            // 
            this.chkDEBUG5.AutoSize = true;
            this.chkDEBUG5.Location = new System.Drawing.Point(20, 146);
            this.chkDEBUG5.Name = "chkDEBUG5";
            this.chkDEBUG5.Size = new System.Drawing.Size(204, 17);
            this.chkDEBUG5.TabIndex = 1;
            this.chkDEBUG5.Text = "Activate developer  download options";
            this.chkDEBUG5.UseVisualStyleBackColor = true;
            this.chkDEBUG5.CheckedChanged += new System.EventHandler(this.chkDEBUG5_CheckedChanged);
            // 
            // chkDEBUG4
            // 
            this.chkDEBUG4.AutoSize = true;
            this.chkDEBUG4.Location = new System.Drawing.Point(20, 123);
            this.chkDEBUG4.Name = "chkDEBUG4";
            this.chkDEBUG4.Size = new System.Drawing.Size(197, 17);
            this.chkDEBUG4.TabIndex = 1;
            this.chkDEBUG4.Text = "No new doc <keep project settings>";
            this.chkDEBUG4.UseVisualStyleBackColor = true;
            this.chkDEBUG4.CheckedChanged += new System.EventHandler(this.chkDEBUG4_CheckedChanged);
            // 
            // chkDEBUG3
            // 
            this.chkDEBUG3.AutoSize = true;
            this.chkDEBUG3.Location = new System.Drawing.Point(20, 100);
            this.chkDEBUG3.Name = "chkDEBUG3";
            this.chkDEBUG3.Size = new System.Drawing.Size(187, 17);
            this.chkDEBUG3.TabIndex = 1;
            this.chkDEBUG3.Text = "No CTP Check <developers only>";
            this.chkDEBUG3.UseVisualStyleBackColor = true;
            this.chkDEBUG3.CheckedChanged += new System.EventHandler(this.chkDEBUG3_CheckedChanged);
            // 
            // chkDEBUG2
            // 
            this.chkDEBUG2.AutoSize = true;
            this.chkDEBUG2.Location = new System.Drawing.Point(20, 77);
            this.chkDEBUG2.Name = "chkDEBUG2";
            this.chkDEBUG2.Size = new System.Drawing.Size(123, 17);
            this.chkDEBUG2.TabIndex = 1;
            this.chkDEBUG2.Text = "Full device overview";
            this.chkDEBUG2.UseVisualStyleBackColor = true;
            this.chkDEBUG2.CheckedChanged += new System.EventHandler(this.chkDEBUG2_CheckedChanged);
            // 
            // chkDEBUG1
            // 
            this.chkDEBUG1.AutoSize = true;
            this.chkDEBUG1.Location = new System.Drawing.Point(20, 54);
            this.chkDEBUG1.Name = "chkDEBUG1";
            this.chkDEBUG1.Size = new System.Drawing.Size(138, 17);
            this.chkDEBUG1.TabIndex = 0;
            this.chkDEBUG1.Text = "Enhanced debug views";
            this.chkDEBUG1.UseVisualStyleBackColor = true;
            this.chkDEBUG1.CheckedChanged += new System.EventHandler(this.chkDEBUG1_CheckedChanged);
            // 
            // tpCodesys
            // 
            this.tpCodesys.Controls.Add(this.cbxTask500Instructions);
            this.tpCodesys.Controls.Add(this.lblTask500Size);
            this.tpCodesys.Location = new System.Drawing.Point(4, 22);
            this.tpCodesys.Name = "tpCodesys";
            this.tpCodesys.Padding = new System.Windows.Forms.Padding(3);
            this.tpCodesys.Size = new System.Drawing.Size(625, 377);
            this.tpCodesys.TabIndex = 3;
            this.tpCodesys.Text = "Codesys IEC61131-3";
            this.tpCodesys.UseVisualStyleBackColor = true;
            // 
            // cbxTask500Instructions
            // 
            this.cbxTask500Instructions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTask500Instructions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTask500Instructions.FormattingEnabled = true;
            this.cbxTask500Instructions.Location = new System.Drawing.Point(496, 15);
            this.cbxTask500Instructions.Name = "cbxTask500Instructions";
            this.cbxTask500Instructions.Size = new System.Drawing.Size(121, 21);
            this.cbxTask500Instructions.TabIndex = 1;
            this.cbxTask500Instructions.SelectedIndexChanged += new System.EventHandler(this.cbxTask500Instructions_SelectedIndexChanged);
            // 
            // lblTask500Size
            // 
            this.lblTask500Size.AutoSize = true;
            this.lblTask500Size.Location = new System.Drawing.Point(19, 22);
            this.lblTask500Size.Name = "lblTask500Size";
            this.lblTask500Size.Size = new System.Drawing.Size(35, 13);
            this.lblTask500Size.TabIndex = 0;
            this.lblTask500Size.Text = "label1";
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 467);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmSettings";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpSYSTEM.ResumeLayout(false);
            this.tpSYSTEM.PerformLayout();
            this.tpOpt.ResumeLayout(false);
            this.tpOpt.PerformLayout();
            this.tpDebug.ResumeLayout(false);
            this.tpDebug.PerformLayout();
            this.tpCodesys.ResumeLayout(false);
            this.tpCodesys.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblAttention;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpSYSTEM;
        private System.Windows.Forms.TabPage tpOpt;
        private System.Windows.Forms.TabPage tpDebug;
        private System.Windows.Forms.CheckBox chkDEBUG3;
        private System.Windows.Forms.CheckBox chkDEBUG2;
        private System.Windows.Forms.CheckBox chkDEBUG1;
        private System.Windows.Forms.Label lblDEBUG5;
        private System.Windows.Forms.CheckBox chkDEBUG4;
        private System.Windows.Forms.CheckBox chkOPT3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkOPT2;
        private System.Windows.Forms.CheckBox chkOPT1;
        private System.Windows.Forms.TabPage tpCodesys;
        private System.Windows.Forms.Label lblDefaultC3Type;
        private System.Windows.Forms.Label lblLastUsedComport;
        private System.Windows.Forms.Label lblTask500Size;
        private System.Windows.Forms.ComboBox cbxTask500Instructions;
        private System.Windows.Forms.CheckBox chkDEBUG5;
    }
}
