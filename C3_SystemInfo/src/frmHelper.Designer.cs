using System.ComponentModel;
using System;
using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;
namespace C3_SystemInfo
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmHelper : System.Windows.Forms.Form
	{
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.GroupBox gbxSource;
		private System.Windows.Forms.TableLayoutPanel tlpSource;
		private System.Windows.Forms.TreeView tvSource;
		private System.Windows.Forms.ComboBox cbxSource;
		private System.Windows.Forms.GroupBox gbxTarget;
		private System.Windows.Forms.TableLayoutPanel tlpTarget;
		private System.Windows.Forms.TreeView tvTarget;
		private System.Windows.Forms.Panel pnlTarget;
	
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHelper));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.gbxSource = new System.Windows.Forms.GroupBox();
			this.tlpSource = new System.Windows.Forms.TableLayoutPanel();
			this.tvSource = new System.Windows.Forms.TreeView();
			this.cbxSource = new System.Windows.Forms.ComboBox();
			this.gbxTarget = new System.Windows.Forms.GroupBox();
			this.tlpTarget = new System.Windows.Forms.TableLayoutPanel();
			this.tvTarget = new System.Windows.Forms.TreeView();
			this.pnlTarget = new System.Windows.Forms.Panel();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.gbxSource.SuspendLayout();
			this.tlpSource.SuspendLayout();
			this.gbxTarget.SuspendLayout();
			this.tlpTarget.SuspendLayout();
			this.SuspendLayout();
			//
			//splitContainer1
			//
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			//
			//splitContainer1.Panel1
			//
			this.splitContainer1.Panel1.Controls.Add(this.gbxSource);
			//
			//splitContainer1.Panel2
			//
			this.splitContainer1.Panel2.Controls.Add(this.gbxTarget);
			this.splitContainer1.Size = new System.Drawing.Size(859, 547);
			this.splitContainer1.SplitterDistance = 422;
			this.splitContainer1.TabIndex = 0;
			//
			//gbxSource
			//
			this.gbxSource.Controls.Add(this.tlpSource);
			this.gbxSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxSource.Location = new System.Drawing.Point(0, 0);
			this.gbxSource.Name = "gbxSource";
			this.gbxSource.Size = new System.Drawing.Size(422, 547);
			this.gbxSource.TabIndex = 0;
			this.gbxSource.TabStop = false;
			this.gbxSource.Text = "gbxSource";
			//
			//tlpSource
			//
			this.tlpSource.ColumnCount = 1;
			this.tlpSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.tlpSource.Controls.Add(this.tvSource, 0, 1);
			this.tlpSource.Controls.Add(this.cbxSource, 0, 0);
			this.tlpSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpSource.Location = new System.Drawing.Point(3, 16);
			this.tlpSource.Name = "tlpSource";
			this.tlpSource.RowCount = 3;
			this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.0f));
			this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65.0f));
			this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30.0f));
			this.tlpSource.Size = new System.Drawing.Size(416, 528);
			this.tlpSource.TabIndex = 0;
			//
			//tvSource
			//
			this.tvSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvSource.Location = new System.Drawing.Point(3, 29);
			this.tvSource.Name = "tvSource";
			this.tvSource.Size = new System.Drawing.Size(410, 337);
			this.tvSource.TabIndex = 0;
			//
			//cbxSource
			//
			this.cbxSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbxSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSource.FormattingEnabled = true;
			this.cbxSource.Location = new System.Drawing.Point(3, 3);
			this.cbxSource.Name = "cbxSource";
			this.cbxSource.Size = new System.Drawing.Size(410, 21);
			this.cbxSource.TabIndex = 1;
			//
			//gbxTarget
			//
			this.gbxTarget.Controls.Add(this.tlpTarget);
			this.gbxTarget.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxTarget.Location = new System.Drawing.Point(0, 0);
			this.gbxTarget.Name = "gbxTarget";
			this.gbxTarget.Size = new System.Drawing.Size(433, 547);
			this.gbxTarget.TabIndex = 0;
			this.gbxTarget.TabStop = false;
			this.gbxTarget.Text = "gbxTarget";
			//
			//tlpTarget
			//
			this.tlpTarget.ColumnCount = 1;
			this.tlpTarget.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.tlpTarget.Controls.Add(this.tvTarget, 0, 1);
			this.tlpTarget.Controls.Add(this.pnlTarget, 0, 0);
			this.tlpTarget.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpTarget.Location = new System.Drawing.Point(3, 16);
			this.tlpTarget.Name = "tlpTarget";
			this.tlpTarget.RowCount = 3;
			this.tlpTarget.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.0f));
			this.tlpTarget.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65.0f));
			this.tlpTarget.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30.0f));
			this.tlpTarget.Size = new System.Drawing.Size(427, 528);
			this.tlpTarget.TabIndex = 0;
			//
			//tvTarget
			//
			this.tvTarget.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvTarget.Location = new System.Drawing.Point(3, 29);
			this.tvTarget.Name = "tvTarget";
			this.tvTarget.Size = new System.Drawing.Size(421, 337);
			this.tvTarget.TabIndex = 1;
			//
			//pnlTarget
			//
			this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTarget.Location = new System.Drawing.Point(3, 3);
			this.pnlTarget.Name = "pnlTarget";
			this.pnlTarget.Size = new System.Drawing.Size(421, 20);
			this.pnlTarget.TabIndex = 0;
			//
			//frmHelper
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(859, 547);
			this.Controls.Add(this.splitContainer1);
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.Name = "frmHelper";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmHelper";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHelper_FormClosing);
			this.Load += new System.EventHandler(this.frmHelper_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.gbxSource.ResumeLayout(false);
			this.tlpSource.ResumeLayout(false);
			this.gbxTarget.ResumeLayout(false);
			this.tlpTarget.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
