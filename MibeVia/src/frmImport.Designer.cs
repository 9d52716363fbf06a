using System.Drawing;
using System.Windows.Forms;

namespace MibeVia
{
    partial class frmImport
    {
        private System.ComponentModel.IContainer components = null;

        public ListBox listBox1;

        private FlowLayoutPanel pnlNAV;

        public Button btnImportPDOBJ;

        public Button btnListI20T20;

        public Button btnListAll;

        public Button btnCopy;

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
            listBox1 = new ListBox();
            pnlNAV = new FlowLayoutPanel();
            btnImportPDOBJ = new Button();
            btnListI20T20 = new Button();
            btnListAll = new Button();
            btnCopy = new Button();
            pnlNAV.SuspendLayout();
            SuspendLayout();
            // 
            // listBox1
            // 
            listBox1.Dock = DockStyle.Fill;
            listBox1.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            listBox1.HorizontalScrollbar = true;
            listBox1.IntegralHeight = false;
            listBox1.Name = "listBox1";
            listBox1.TabIndex = 0;
            // 
            // pnlNAV
            // 
            pnlNAV.BackColor = Color.FromArgb(255, 185, 29);
            pnlNAV.Controls.Add(btnImportPDOBJ);
            pnlNAV.Controls.Add(btnListI20T20);
            pnlNAV.Controls.Add(btnListAll);
            pnlNAV.Controls.Add(btnCopy);
            pnlNAV.Dock = DockStyle.Bottom;
            pnlNAV.Name = "pnlNAV";
            pnlNAV.Padding = new Padding(4);
            pnlNAV.Size = new Size(684, 45);
            // 
            // btnImportPDOBJ
            // 
            btnImportPDOBJ.BackColor = SystemColors.ButtonFace;
            btnImportPDOBJ.Name = "btnImportPDOBJ";
            btnImportPDOBJ.Size = new Size(160, 30);
            btnImportPDOBJ.TabIndex = 1;
            btnImportPDOBJ.Text = "Import PD objects";
            btnImportPDOBJ.UseVisualStyleBackColor = false;
            btnImportPDOBJ.Click += new System.EventHandler(btnImportPDOBJ_Click);
            // 
            // btnListI20T20
            // 
            btnListI20T20.BackColor = SystemColors.ButtonFace;
            btnListI20T20.Name = "btnListI20T20";
            btnListI20T20.Size = new Size(160, 30);
            btnListI20T20.TabIndex = 2;
            btnListI20T20.Text = "List I20T20 objects";
            btnListI20T20.UseVisualStyleBackColor = false;
            btnListI20T20.Click += new System.EventHandler(btnListI20T20_Click);
            // 
            // btnListAll
            // 
            btnListAll.BackColor = SystemColors.ButtonFace;
            btnListAll.Name = "btnListAll";
            btnListAll.Size = new Size(160, 30);
            btnListAll.TabIndex = 3;
            btnListAll.Text = "List all objects";
            btnListAll.UseVisualStyleBackColor = false;
            btnListAll.Click += new System.EventHandler(btnListAll_Click);
            // 
            // btnCopy
            // 
            btnCopy.BackColor = SystemColors.ButtonFace;
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(160, 30);
            btnCopy.TabIndex = 4;
            btnCopy.Text = "Copy to clipboard";
            btnCopy.UseVisualStyleBackColor = false;
            btnCopy.Click += new System.EventHandler(btnCopy_Click);
            // 
            // frmImport
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(684, 461);
            Controls.Add(listBox1);
            Controls.Add(pnlNAV);
            Name = "frmImport";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import functions";
            pnlNAV.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
