namespace RalmeTec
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.tvWiz = new System.Windows.Forms.TreeView();
            this.lblWizardHint = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.scMain.Panel1.SuspendLayout();
            this.scMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(0, 30);
            this.scMain.Name = "scMain";
            this.scMain.Panel1.Controls.Add(this.tvWiz);
            this.scMain.Size = new System.Drawing.Size(784, 492);
            this.scMain.SplitterDistance = 200;
            this.scMain.TabIndex = 0;
            // 
            // tvWiz
            // 
            this.tvWiz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvWiz.HideSelection = false;
            this.tvWiz.Location = new System.Drawing.Point(0, 0);
            this.tvWiz.Name = "tvWiz";
            this.tvWiz.Size = new System.Drawing.Size(200, 492);
            this.tvWiz.TabIndex = 0;
            this.tvWiz.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvWiz_AfterSelect);
            // 
            // lblWizardHint
            // 
            this.lblWizardHint.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWizardHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblWizardHint.Location = new System.Drawing.Point(0, 0);
            this.lblWizardHint.Name = "lblWizardHint";
            this.lblWizardHint.Size = new System.Drawing.Size(784, 30);
            this.lblWizardHint.TabIndex = 1;
            this.lblWizardHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnBack);
            this.pnlButtons.Controls.Add(this.btnNext);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 522);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(784, 40);
            this.pnlButtons.TabIndex = 2;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(560, 8);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(100, 25);
            this.btnBack.Text = "< Back";
            this.btnBack.TabIndex = 0;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(672, 8);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 25);
            this.btnNext.Text = "Next >";
            this.btnNext.TabIndex = 1;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.lblWizardHint);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.SplitContainer scMain;
        public System.Windows.Forms.TreeView tvWiz;
        public System.Windows.Forms.Label lblWizardHint;
        private System.Windows.Forms.Panel pnlButtons;
        public System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnNext;
        public System.Windows.Forms.ToolTip toolTip;
    }
}
