using System.Drawing;
using System.Windows.Forms;

namespace MibeVia
{
    partial class frmMOSEL
    {
        private System.ComponentModel.IContainer components = null;

        public TreeView treeView1;

        public PictureBox pictureBox1;

        public Button btnOk;

        public Button btnCancel;

        public Button btnDel;

        private Panel pnlNAV;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            treeView1 = new TreeView();
            pictureBox1 = new PictureBox();
            pnlNAV = new Panel();
            btnOk = new Button();
            btnCancel = new Button();
            btnDel = new Button();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            pnlNAV.SuspendLayout();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.FromArgb(255, 185, 29);
            pictureBox1.Dock = DockStyle.Top;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(484, 50);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabStop = false;
            // 
            // treeView1
            // 
            treeView1.Dock = DockStyle.Fill;
            treeView1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            treeView1.HideSelection = false;
            treeView1.Name = "treeView1";
            treeView1.TabIndex = 0;
            // 
            // pnlNAV
            // 
            pnlNAV.BackColor = Color.FromArgb(255, 185, 29);
            pnlNAV.Controls.Add(btnDel);
            pnlNAV.Controls.Add(btnOk);
            pnlNAV.Controls.Add(btnCancel);
            pnlNAV.Dock = DockStyle.Bottom;
            pnlNAV.Name = "pnlNAV";
            pnlNAV.Size = new Size(484, 45);
            // 
            // btnDel
            // 
            btnDel.BackColor = SystemColors.ButtonFace;
            btnDel.Location = new Point(8, 8);
            btnDel.Name = "btnDel";
            btnDel.Size = new Size(140, 30);
            btnDel.TabIndex = 3;
            btnDel.UseVisualStyleBackColor = false;
            btnDel.Click += new System.EventHandler(btnDel_Click);
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOk.BackColor = SystemColors.ButtonFace;
            btnOk.Location = new Point(250, 8);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(110, 30);
            btnOk.TabIndex = 1;
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.BackColor = SystemColors.ButtonFace;
            btnCancel.Location = new Point(366, 8);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(110, 30);
            btnCancel.TabIndex = 2;
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // frmMOSEL
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 461);
            Controls.Add(treeView1);
            Controls.Add(pictureBox1);
            Controls.Add(pnlNAV);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "frmMOSEL";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmMOSEL";
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            pnlNAV.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
