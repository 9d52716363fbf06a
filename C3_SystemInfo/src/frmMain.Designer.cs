namespace C3_SystemInfo
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnHelper = new System.Windows.Forms.Button();
            this.btnCopyClip = new System.Windows.Forms.Button();
            this.btnCopyCustomerData = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lbxInfo = new System.Windows.Forms.ListBox();
            this.lblOtherInstalls = new System.Windows.Forms.Label();
            this.lbxOtherInstalls = new System.Windows.Forms.ListBox();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSettings);
            this.pnlButtons.Controls.Add(this.btnHelper);
            this.pnlButtons.Controls.Add(this.btnCopyClip);
            this.pnlButtons.Controls.Add(this.btnCopyCustomerData);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(784, 40);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnSettings
            // 
            this.btnSettings.Image = global::C3_SystemInfo.Properties.Resources.file_edit;
            this.btnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSettings.Location = new System.Drawing.Point(8, 8);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(90, 25);
            this.btnSettings.TabIndex = 0;
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnHelper
            // 
            this.btnHelper.Location = new System.Drawing.Point(104, 8);
            this.btnHelper.Name = "btnHelper";
            this.btnHelper.Size = new System.Drawing.Size(90, 25);
            this.btnHelper.TabIndex = 1;
            this.btnHelper.Text = "Helper";
            this.btnHelper.UseVisualStyleBackColor = true;
            this.btnHelper.Click += new System.EventHandler(this.btnHelper_Click);
            // 
            // btnCopyClip
            // 
            this.btnCopyClip.Image = global::C3_SystemInfo.Properties.Resources.CopyClip;
            this.btnCopyClip.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCopyClip.Location = new System.Drawing.Point(200, 8);
            this.btnCopyClip.Name = "btnCopyClip";
            this.btnCopyClip.Size = new System.Drawing.Size(90, 25);
            this.btnCopyClip.TabIndex = 2;
            this.btnCopyClip.Text = "Copy";
            this.btnCopyClip.UseVisualStyleBackColor = true;
            this.btnCopyClip.Click += new System.EventHandler(this.btnCopyClip_Click);
            // 
            // btnCopyCustomerData
            // 
            this.btnCopyCustomerData.Location = new System.Drawing.Point(296, 8);
            this.btnCopyCustomerData.Name = "btnCopyCustomerData";
            this.btnCopyCustomerData.Size = new System.Drawing.Size(150, 25);
            this.btnCopyCustomerData.TabIndex = 3;
            this.btnCopyCustomerData.Text = "Copy customer data";
            this.btnCopyCustomerData.UseVisualStyleBackColor = true;
            this.btnCopyCustomerData.Click += new System.EventHandler(this.btnCopyCustomerData_Click);
            // 
            // btnClose
            // 
            this.btnClose.Image = global::C3_SystemInfo.Properties.Resources.close;
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.Location = new System.Drawing.Point(452, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbxInfo
            // 
            this.lbxInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxInfo.HorizontalScrollbar = true;
            this.lbxInfo.Location = new System.Drawing.Point(0, 40);
            this.lbxInfo.Name = "lbxInfo";
            this.lbxInfo.Size = new System.Drawing.Size(784, 303);
            this.lbxInfo.TabIndex = 1;
            // 
            // lblOtherInstalls
            // 
            this.lblOtherInstalls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblOtherInstalls.Location = new System.Drawing.Point(0, 343);
            this.lblOtherInstalls.Name = "lblOtherInstalls";
            this.lblOtherInstalls.Size = new System.Drawing.Size(784, 18);
            this.lblOtherInstalls.TabIndex = 2;
            this.lblOtherInstalls.Text = "Other installations";
            // 
            // lbxOtherInstalls
            // 
            this.lbxOtherInstalls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbxOtherInstalls.HorizontalScrollbar = true;
            this.lbxOtherInstalls.Location = new System.Drawing.Point(0, 361);
            this.lbxOtherInstalls.Name = "lbxOtherInstalls";
            this.lbxOtherInstalls.Size = new System.Drawing.Size(784, 100);
            this.lbxOtherInstalls.TabIndex = 3;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.lbxInfo);
            this.Controls.Add(this.lblOtherInstalls);
            this.Controls.Add(this.lbxOtherInstalls);
            this.Controls.Add(this.pnlButtons);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "C3 SystemInfo";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnHelper;
        private System.Windows.Forms.Button btnCopyClip;
        private System.Windows.Forms.Button btnCopyCustomerData;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ListBox lbxInfo;
        private System.Windows.Forms.Label lblOtherInstalls;
        private System.Windows.Forms.ListBox lbxOtherInstalls;
    }
}
