/*
 * Three wizard pages built on ucWizardPage, each creating its controls and then setting wizData to
 * its step number (1, 2 or 3) and a title. The third page exposes its controls publicly and
 * forwards run-mode and leak-mode selection changes to Core.dcpConfig, the configuration state
 * shared across pages. Its GetValues copies the text fields into numbered Iroom slots of
 * Core.dcpConfig.Data. Whether a slot gets the entered text or is reset to 0 depends on RunMode
 * and on slot 3870.
 */
#region Using directives

using System;
using System.Windows.Forms;

using System.Drawing;

#endregion

namespace RalmeTec {
  public class wiz01InputVoltage : RalmeTec.ucWizardPage {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox gbxInputVoltage;
    private System.Windows.Forms.RadioButton rb3AC480V;
    private System.Windows.Forms.RadioButton rb3AC240V;
    private System.Windows.Forms.RadioButton rb3AC400V;
    private System.Windows.Forms.RadioButton rb1AC240V;

    public wiz01InputVoltage() {
      InitializeComponent();
      // Only this page uses a fixed title; the other two take theirs from the constructor
      // argument.
      wizData = new RalmeTec.wizMetaData(1, "Eingangsspannung");
    }

    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// pictureBox1 comes from the base class. It is put at child index 0 first, and the group box
    /// after it, so the group box ends up in front.
    /// </summary>
    private void InitializeComponent() {
      this.gbxInputVoltage = new System.Windows.Forms.GroupBox();
      this.rb1AC240V = new System.Windows.Forms.RadioButton();
      this.rb3AC240V = new System.Windows.Forms.RadioButton();
      this.rb3AC480V = new System.Windows.Forms.RadioButton();
      this.rb3AC400V = new System.Windows.Forms.RadioButton();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.gbxInputVoltage.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbxInputVoltage
      // 
      this.gbxInputVoltage.Controls.Add(this.rb1AC240V);
      this.gbxInputVoltage.Controls.Add(this.rb3AC240V);
      this.gbxInputVoltage.Controls.Add(this.rb3AC480V);
      this.gbxInputVoltage.Controls.Add(this.rb3AC400V);
      this.gbxInputVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbxInputVoltage.Location = new System.Drawing.Point(0, 62);
      this.gbxInputVoltage.Name = "gbxInputVoltage";
      this.gbxInputVoltage.Size = new System.Drawing.Size(488, 353);
      this.gbxInputVoltage.TabIndex = 1;
      this.gbxInputVoltage.TabStop = false;
      this.gbxInputVoltage.Text = "Compax3 Netz - Eingangsspannung";
      // 
      // rb1AC240V
      // 
      this.rb1AC240V.AutoSize = true;
      this.rb1AC240V.Location = new System.Drawing.Point(53, 132);
      this.rb1AC240V.Name = "rb1AC240V";
      this.rb1AC240V.Size = new System.Drawing.Size(76, 17);
      this.rb1AC240V.TabIndex = 2;
      this.rb1AC240V.TabStop = true;
      this.rb1AC240V.Text = "1 AC 240V";
      this.rb1AC240V.UseVisualStyleBackColor = true;
      this.rb1AC240V.Visible = false;
      // 
      // rb3AC240V
      // 
      this.rb3AC240V.Location = new System.Drawing.Point(53, 83);
      this.rb3AC240V.Name = "rb3AC240V";
      this.rb3AC240V.Size = new System.Drawing.Size(76, 17);
      this.rb3AC240V.TabIndex = 2;
      this.rb3AC240V.TabStop = true;
      this.rb3AC240V.Text = "3 AC 240V";
      this.rb3AC240V.UseVisualStyleBackColor = true;
      // 
      // rb3AC480V
      // 
      this.rb3AC480V.AutoSize = true;
      this.rb3AC480V.Location = new System.Drawing.Point(53, 60);
      this.rb3AC480V.Name = "rb3AC480V";
      this.rb3AC480V.Size = new System.Drawing.Size(76, 17);
      this.rb3AC480V.TabIndex = 1;
      this.rb3AC480V.TabStop = true;
      this.rb3AC480V.Text = "3 AC 480V";
      this.rb3AC480V.UseVisualStyleBackColor = true;
      // 
      // rb3AC400V
      // 
      this.rb3AC400V.AutoSize = true;
      this.rb3AC400V.Location = new System.Drawing.Point(53, 37);
      this.rb3AC400V.Name = "rb3AC400V";
      this.rb3AC400V.Size = new System.Drawing.Size(76, 17);
      this.rb3AC400V.TabIndex = 0;
      this.rb3AC400V.TabStop = true;
      this.rb3AC400V.Text = "3 AC 400V";
      this.rb3AC400V.UseVisualStyleBackColor = true;
      // 
      // wiz01InputVoltage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gbxInputVoltage);
      this.Name = "wiz01InputVoltage";
      this.Controls.SetChildIndex(this.pictureBox1, 0);
      this.Controls.SetChildIndex(this.gbxInputVoltage, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.gbxInputVoltage.ResumeLayout(false);
      this.gbxInputVoltage.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }

  public class wiz02SystemUnit : RalmeTec.ucWizardPage {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox gbxSystemUnit;
    private System.Windows.Forms.RadioButton rbUnitImperial;
    private System.Windows.Forms.RadioButton rbUnitMetrish;

    public wiz02SystemUnit(string name) {
      InitializeComponent();
      // wizData must be set after InitializeComponent, with the caller's text as the page title.
      wizData = new RalmeTec.wizMetaData(2,name);
    }

    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    private void InitializeComponent() {
      this.gbxSystemUnit = new System.Windows.Forms.GroupBox();
      this.rbUnitImperial = new System.Windows.Forms.RadioButton();
      this.rbUnitMetrish = new System.Windows.Forms.RadioButton();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.gbxSystemUnit.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbxSystemUnit
      // 
      this.gbxSystemUnit.Controls.Add(this.rbUnitImperial);
      this.gbxSystemUnit.Controls.Add(this.rbUnitMetrish);
      this.gbxSystemUnit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbxSystemUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gbxSystemUnit.Location = new System.Drawing.Point(0, 81);
      this.gbxSystemUnit.Name = "gbxSystemUnit";
      this.gbxSystemUnit.Size = new System.Drawing.Size(488, 334);
      this.gbxSystemUnit.TabIndex = 1;
      this.gbxSystemUnit.TabStop = false;
      // 
      // rbUnitImperial
      // 
      this.rbUnitImperial.AutoSize = true;
      this.rbUnitImperial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.rbUnitImperial.Location = new System.Drawing.Point(51, 60);
      this.rbUnitImperial.Name = "rbUnitImperial";
      this.rbUnitImperial.Size = new System.Drawing.Size(82, 20);
      this.rbUnitImperial.TabIndex = 1;
      this.rbUnitImperial.Text = "Imperial";
      this.rbUnitImperial.UseVisualStyleBackColor = true;
      this.rbUnitImperial.Visible = false;
      // 
      // rbUnitMetrish
      // 
      this.rbUnitMetrish.AutoSize = true;
      this.rbUnitMetrish.Checked = true;
      this.rbUnitMetrish.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.rbUnitMetrish.Location = new System.Drawing.Point(51, 37);
      this.rbUnitMetrish.Name = "rbUnitMetrish";
      this.rbUnitMetrish.Size = new System.Drawing.Size(84, 20);
      this.rbUnitMetrish.TabIndex = 0;
      this.rbUnitMetrish.TabStop = true;
      this.rbUnitMetrish.Text = "Metrisch";
      this.rbUnitMetrish.UseVisualStyleBackColor = true;
      // 
      // wiz02SystemUnit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gbxSystemUnit);
      this.Name = "wiz02SystemUnit";
      this.Controls.SetChildIndex(this.pictureBox1, 0);
      this.Controls.SetChildIndex(this.gbxSystemUnit, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.gbxSystemUnit.ResumeLayout(false);
      this.gbxSystemUnit.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }

  public class wiz03RunMode : RalmeTec.ucWizardPage {
    private System.ComponentModel.IContainer components;
    public System.Windows.Forms.GroupBox gbxRunMode;
    public System.Windows.Forms.ComboBox cbxRunMode;
    public System.Windows.Forms.TextBox edtDruckAnstieg;
    public System.Windows.Forms.Label lblDruckAnstieg;
    public System.Windows.Forms.TextBox edtDeltaP;
    public System.Windows.Forms.Label lblDeltaP;
    public System.Windows.Forms.ComboBox cbxLeckageMode;
    public System.Windows.Forms.TextBox edtHysterese;
    public System.Windows.Forms.Label lblHysterese;
    public System.Windows.Forms.TextBox edtDruckstufe;
    public System.Windows.Forms.Label lblDruckstufe;
    public System.Windows.Forms.GroupBox gbxLeckage;
    private System.Windows.Forms.SplitContainer splitContainer1;
    public System.Windows.Forms.ListBox lbxInfo;
    public System.Windows.Forms.PictureBox imgRunMode;

    public wiz03RunMode(string name) {
      InitializeComponent();
      wizData = new RalmeTec.wizMetaData(3, name);
    }

    /// <summary>
    /// Called through the SelectedIndexChanged hook attached in InitializeComponent, so
    /// programmatic index changes also trigger the shared configuration update.
    /// </summary>
    private void cbxRunMode_SelectedIndexChanged(object sender, EventArgs e) {
      Core.dcpConfig.GUI_RunModeChanged();
    }
    /// <summary>
    /// Returns false at the first rejected SetIroom call, and earlier writes stay in place. For
    /// example, RunMode 3 zeroes 3801 and 3802 whatever the text boxes hold, and only RunMode 4
    /// reads them.
    /// </summary>
    public bool GetValues() {
      //Exitdruck-Regelung
      //--------------------------------------------
      if (Core.dcpConfig.Data.RunMode != 4) {
        Core.dcpConfig.Data.SetIroom(3801, 0);
        Core.dcpConfig.Data.SetIroom(3802, 0);
      } else {
        if (!Core.dcpConfig.Data.SetIroom(3801, edtDeltaP.Text)) return false;
        if (!Core.dcpConfig.Data.SetIroom(3802, edtDruckAnstieg.Text)) return false;
      }
      //Leckage-Regelung
      //--------------------------------------------
      if (Core.dcpConfig.Data.Iroom(3870) < 1) {
        Core.dcpConfig.Data.SetIroom(3871, 0);
        Core.dcpConfig.Data.SetIroom(3872, 0);
      } else {
        // 3872 is written before 3871, so rejected Druckstufe text leaves 3871 unchanged.
        if (!Core.dcpConfig.Data.SetIroom(3872, edtDruckstufe.Text)) return false;
        if (!Core.dcpConfig.Data.SetIroom(3871, edtHysterese.Text)) return false;
      }
      return true;
    }
    private void cbxLeckageMode_SelectedIndexChanged(object sender, EventArgs e) {
      Core.dcpConfig.GUI_LeckageModeChanged();
    }

    #region Component Designer generated code
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Hides the inherited pictureBox1. The run-mode image is shown in imgRunMode inside the split
    /// container instead.
    /// </summary>
    private void InitializeComponent() {
      this.gbxRunMode = new System.Windows.Forms.GroupBox();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.lbxInfo = new System.Windows.Forms.ListBox();
      this.imgRunMode = new System.Windows.Forms.PictureBox();
      this.gbxLeckage = new System.Windows.Forms.GroupBox();
      this.edtHysterese = new System.Windows.Forms.TextBox();
      this.lblHysterese = new System.Windows.Forms.Label();
      this.edtDruckstufe = new System.Windows.Forms.TextBox();
      this.lblDruckstufe = new System.Windows.Forms.Label();
      this.cbxLeckageMode = new System.Windows.Forms.ComboBox();
      this.edtDruckAnstieg = new System.Windows.Forms.TextBox();
      this.lblDruckAnstieg = new System.Windows.Forms.Label();
      this.edtDeltaP = new System.Windows.Forms.TextBox();
      this.lblDeltaP = new System.Windows.Forms.Label();
      this.cbxRunMode = new System.Windows.Forms.ComboBox();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.gbxRunMode.SuspendLayout();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgRunMode)).BeginInit();
      this.gbxLeckage.SuspendLayout();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      this.pictureBox1.Visible = false;
      // 
      // gbxRunMode
      // 
      this.gbxRunMode.Controls.Add(this.splitContainer1);
      this.gbxRunMode.Controls.Add(this.gbxLeckage);
      this.gbxRunMode.Controls.Add(this.edtDruckAnstieg);
      this.gbxRunMode.Controls.Add(this.lblDruckAnstieg);
      this.gbxRunMode.Controls.Add(this.edtDeltaP);
      this.gbxRunMode.Controls.Add(this.lblDeltaP);
      this.gbxRunMode.Controls.Add(this.cbxRunMode);
      this.gbxRunMode.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbxRunMode.Location = new System.Drawing.Point(0, 81);
      this.gbxRunMode.Name = "gbxRunMode";
      this.gbxRunMode.Size = new System.Drawing.Size(488, 334);
      this.gbxRunMode.TabIndex = 1;
      this.gbxRunMode.TabStop = false;
      // 
      // splitContainer1
      // 
      this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.splitContainer1.Location = new System.Drawing.Point(32, 211);
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.lbxInfo);
      this.splitContainer1.Panel1MinSize = 50;
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.imgRunMode);
      this.splitContainer1.Panel2MinSize = 50;
      this.splitContainer1.Size = new System.Drawing.Size(431, 117);
      this.splitContainer1.SplitterDistance = 205;
      this.splitContainer1.TabIndex = 12;
      // 
      // lbxInfo
      // 
      this.lbxInfo.BackColor = System.Drawing.SystemColors.Control;
      this.lbxInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lbxInfo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbxInfo.FormattingEnabled = true;
      this.lbxInfo.ItemHeight = 15;
      this.lbxInfo.Location = new System.Drawing.Point(0, 0);
      this.lbxInfo.Margin = new System.Windows.Forms.Padding(20, 6, 20, 6);
      this.lbxInfo.Name = "lbxInfo";
      this.lbxInfo.SelectionMode = System.Windows.Forms.SelectionMode.None;
      this.lbxInfo.Size = new System.Drawing.Size(205, 117);
      this.lbxInfo.TabIndex = 2;
      // 
      // imgRunMode
      // 
      this.imgRunMode.Dock = System.Windows.Forms.DockStyle.Fill;
      this.imgRunMode.Image = global::RalmeTec.Properties.Resources.Q;
      this.imgRunMode.Location = new System.Drawing.Point(0, 0);
      this.imgRunMode.Name = "imgRunMode";
      this.imgRunMode.Size = new System.Drawing.Size(222, 117);
      this.imgRunMode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.imgRunMode.TabIndex = 12;
      this.imgRunMode.TabStop = false;
      // 
      // gbxLeckage
      // 
      this.gbxLeckage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.gbxLeckage.Controls.Add(this.edtHysterese);
      this.gbxLeckage.Controls.Add(this.lblHysterese);
      this.gbxLeckage.Controls.Add(this.edtDruckstufe);
      this.gbxLeckage.Controls.Add(this.lblDruckstufe);
      this.gbxLeckage.Controls.Add(this.cbxLeckageMode);
      this.gbxLeckage.Location = new System.Drawing.Point(32, 102);
      this.gbxLeckage.Name = "gbxLeckage";
      this.gbxLeckage.Size = new System.Drawing.Size(437, 103);
      this.gbxLeckage.TabIndex = 10;
      this.gbxLeckage.TabStop = false;
      this.gbxLeckage.Text = "Druck- / Bypassventil (optional)";
      // 
      // edtHysterese
      // 
      this.edtHysterese.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtHysterese.Location = new System.Drawing.Point(331, 72);
      this.edtHysterese.Name = "edtHysterese";
      this.edtHysterese.Size = new System.Drawing.Size(100, 20);
      this.edtHysterese.TabIndex = 13;
      // 
      // lblHysterese
      // 
      this.lblHysterese.AutoSize = true;
      this.lblHysterese.Location = new System.Drawing.Point(3, 75);
      this.lblHysterese.Name = "lblHysterese";
      this.lblHysterese.Size = new System.Drawing.Size(80, 13);
      this.lblHysterese.TabIndex = 12;
      this.lblHysterese.Text = "Hysterese [rpm]";
      // 
      // edtDruckstufe
      // 
      this.edtDruckstufe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtDruckstufe.Location = new System.Drawing.Point(331, 50);
      this.edtDruckstufe.Name = "edtDruckstufe";
      this.edtDruckstufe.Size = new System.Drawing.Size(100, 20);
      this.edtDruckstufe.TabIndex = 11;
      // 
      // lblDruckstufe
      // 
      this.lblDruckstufe.AutoSize = true;
      this.lblDruckstufe.Location = new System.Drawing.Point(3, 53);
      this.lblDruckstufe.Name = "lblDruckstufe";
      this.lblDruckstufe.Size = new System.Drawing.Size(83, 13);
      this.lblDruckstufe.TabIndex = 10;
      this.lblDruckstufe.Text = "Druckstufe [bar]";
      // 
      // cbxLeckageMode
      // 
      this.cbxLeckageMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxLeckageMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxLeckageMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cbxLeckageMode.FormattingEnabled = true;
      this.cbxLeckageMode.Items.AddRange(new object[] {
            "0:  nicht konfiguriert",
            "1:  Druckventil (+PCD-Modul geregelt)",
            "2:  Bypassventil (digital gesteuert)"});
      this.cbxLeckageMode.Location = new System.Drawing.Point(6, 19);
      this.cbxLeckageMode.Name = "cbxLeckageMode";
      this.cbxLeckageMode.Size = new System.Drawing.Size(425, 24);
      this.cbxLeckageMode.TabIndex = 1;
      this.cbxLeckageMode.SelectedIndexChanged += new System.EventHandler(this.cbxLeckageMode_SelectedIndexChanged);
      // 
      // edtDruckAnstieg
      // 
      this.edtDruckAnstieg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtDruckAnstieg.Location = new System.Drawing.Point(369, 73);
      this.edtDruckAnstieg.Name = "edtDruckAnstieg";
      this.edtDruckAnstieg.Size = new System.Drawing.Size(100, 20);
      this.edtDruckAnstieg.TabIndex = 9;
      // 
      // lblDruckAnstieg
      // 
      this.lblDruckAnstieg.AutoSize = true;
      this.lblDruckAnstieg.Location = new System.Drawing.Point(29, 76);
      this.lblDruckAnstieg.Name = "lblDruckAnstieg";
      this.lblDruckAnstieg.Size = new System.Drawing.Size(70, 13);
      this.lblDruckAnstieg.TabIndex = 8;
      this.lblDruckAnstieg.Text = "Druckanstieg";
      // 
      // edtDeltaP
      // 
      this.edtDeltaP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtDeltaP.Location = new System.Drawing.Point(369, 51);
      this.edtDeltaP.Name = "edtDeltaP";
      this.edtDeltaP.Size = new System.Drawing.Size(100, 20);
      this.edtDeltaP.TabIndex = 7;
      // 
      // lblDeltaP
      // 
      this.lblDeltaP.AutoSize = true;
      this.lblDeltaP.Location = new System.Drawing.Point(29, 54);
      this.lblDeltaP.Name = "lblDeltaP";
      this.lblDeltaP.Size = new System.Drawing.Size(65, 13);
      this.lblDeltaP.TabIndex = 6;
      this.lblDeltaP.Text = "Delta p [bar]";
      // 
      // cbxRunMode
      // 
      this.cbxRunMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxRunMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxRunMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cbxRunMode.FormattingEnabled = true;
      this.cbxRunMode.Location = new System.Drawing.Point(32, 19);
      this.cbxRunMode.Name = "cbxRunMode";
      this.cbxRunMode.Size = new System.Drawing.Size(437, 24);
      this.cbxRunMode.TabIndex = 0;
      this.cbxRunMode.SelectedIndexChanged += new System.EventHandler(this.cbxRunMode_SelectedIndexChanged);
      // 
      // wiz03RunMode
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gbxRunMode);
      this.Name = "wiz03RunMode";
      this.Controls.SetChildIndex(this.pictureBox1, 0);
      this.Controls.SetChildIndex(this.gbxRunMode, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.gbxRunMode.ResumeLayout(false);
      this.gbxRunMode.PerformLayout();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.imgRunMode)).EndInit();
      this.gbxLeckage.ResumeLayout(false);
      this.gbxLeckage.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
