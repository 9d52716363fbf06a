/*
 * A wizard page for three analog input channels, each with a combo box and four text boxes. The
 * constructor builds numbered pin labels for connectors X20 and X21 inside panel1.
 * GUI_ShowConnector lays out those pins and colours the ones a channel uses; it runs on Load, on
 * every resize and after each combo change. A combo change is first passed to Core.dcpConfig and
 * then redrawn. Text box values are written to Core.dcpConfig.Data when focus leaves the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalmeTec {
  public partial class wiz04AIxConfig : RalmeTec.ucWizardPage {
		/// <summary>
		/// Index 0 is the X20 header label and indices 1 to 16 are the pins, so each index equals
		/// the pin number shown.
		/// </summary>
		Label[] X20;
		/// <summary>
		/// Same scheme for X21: index 0 is the header and indices 1 to 12 are the pins.
		/// </summary>
		Label[] X21;

    public wiz04AIxConfig(string name) {
      InitializeComponent();
      wizData = new wizMetaData(4, name);

 	    // The labels are created once and parented to panel1; later passes only move and recolour
 	    // them.
 	    X20 = new Label[17];
			X21 = new Label[13];
      for (int i = 0; i < 17; i++) {
				X20[i] = new Label();
				X20[i].Parent = panel1;
				X20[i].Text = i.ToString();
				X20[i].TextAlign = ContentAlignment.MiddleCenter;
				X20[i].BorderStyle = BorderStyle.FixedSingle;
			}
			X20[0].Text = "X20";
			X20[0].BorderStyle = BorderStyle.None;
			for (int i = 0; i < 13; i++) {
				X21[i] = new Label();
				X21[i].Parent = panel1;
				X21[i].Text = i.ToString();
				X21[i].TextAlign = ContentAlignment.MiddleCenter;
				X21[i].BorderStyle = BorderStyle.FixedSingle;
			}
			X21[0].Text = "X21";
			X21[0].BorderStyle = BorderStyle.None;
    }

    private void wiz04AIxConfig_Load(object sender, EventArgs e) {
      SetInitializedFlag();
      GUI_ShowConnector();
    }

    /// <summary>
    /// The redraw runs after the Core.dcpConfig call, so the pin colours are read after any change
    /// that call makes.
    /// </summary>
    private void GUI_InterfaceChanged(int no) {
      Core.dcpConfig.GUI_WZ04_InterfaceChanged(no);
      GUI_ShowConnector();
    }

    private void GUI_ShowConnector() {
      // Layout and colouring are skipped until Load has set the initialized flag, because
      // SizeChanged and SelectedIndexChanged can fire before that; Load then lays out the pins.
      if (!IsInitialized) return;
      // The panel is split into two columns with 5 px margins and twenty rows; at the designer
      // size 104 x 457, w = 47 and h = 22, so the X20 header sits at top 19 with width 94.
      int w = (panel1.Width - 10)/2;
      int h = panel1.Height/20;
      int headerWidth = 2*w;
      X20[0].Top = h-3;
      X20[0].Left = 5;
      X20[0].Height = h;
      X20[0].Width = headerWidth;
      int t;
      // Odd pins go in the left column and even pins in the right, one pair per row from row 2; i
      // = 0 puts pin 1 at left 5 and pin 2 at left 52, both at top 44. Only even pins are ever
      // highlighted, so resetting them to the panel colour clears colours left from an earlier
      // pass.
      for (int i = 0; i < 8; i++) {
        int j = i*2 + 1;
        t = h*(i+2);
        X20[j].Top = t;
        X20[j].Left = 5;
        X20[j].Height = h;
        X20[j].Width = w;
        j++;
        X20[j].Top = t;
        X20[j].Left = 5 + w;
        X20[j].Height = h;
        X20[j].Width = w;
        X20[j].BackColor = panel1.BackColor;
      }
      // The X21 header uses row 11 and its six pin rows use rows 12 to 17.
      X21[0].Top = h*11-3;
      X21[0].Left = 5;
      X21[0].Height = h;
      X21[0].Width = headerWidth;
      for (int i = 0; i < 6; i++) {
        int j = i*2 + 1;
        t = h*(i+12);
        X21[j].Top = t;
        X21[j].Left = 5;
        X21[j].Height = h;
        X21[j].Width = w;
        j++;
        X21[j].Top = t;
        X21[j].Left = 5 + w;
        X21[j].Height = h;
        X21[j].Width = w;
        X21[j].BackColor = panel1.BackColor;
      }
			// For each channel, a value of 1 colours two X21 pins, 2 colours two X20 pins, and any
			// other value leaves them uncoloured. The colour comes from that channel's Input
			// label.
			int AI0 = Core.dcpConfig.Data.Iroom(3810);
			int AI1 = Core.dcpConfig.Data.Iroom(3820);
			int AI2 = Core.dcpConfig.Data.Iroom(3830);
			Color inputColor = lblDS1Input.BackColor;
			if (AI0 == 1) { // X21.2, X21.4
				X21[2].BackColor = inputColor;
				X21[4].BackColor = inputColor;
			}
			if (AI0 == 2) { // X20.2, X20.4
				X20[2].BackColor = inputColor;
				X20[4].BackColor = inputColor;
			}
			inputColor = lblDS2Input.BackColor;
			if (AI1 == 1) { // X21.6, X21.8
				X21[6].BackColor = inputColor;
				X21[8].BackColor = inputColor;
			}
			if (AI1 == 2) { // X20.6, X20.8
				X20[6].BackColor = inputColor;
				X20[8].BackColor = inputColor;
			}
			inputColor = lblDS3Input.BackColor;
			if (AI2 == 1) { // X21.10, X21.12
				X21[10].BackColor = inputColor;
				X21[12].BackColor = inputColor;
			}
			if (AI2 == 2) { // X20.10, X20.12
				X20[10].BackColor = inputColor;
				X20[12].BackColor = inputColor;
			}
    }

    /// <summary>
    /// The numbers 1 to 3 passed on match group boxes gbx1 to gbx3.
    /// </summary>
    private void cbxDS1int_SelectedIndexChanged(object sender, EventArgs e) {
      GUI_InterfaceChanged(1);
    }

    private void cbxDS2int_SelectedIndexChanged(object sender, EventArgs e) {
      GUI_InterfaceChanged(2);
    }

    private void cbxDS3int_SelectedIndexChanged(object sender, EventArgs e) {
      GUI_InterfaceChanged(3);
    }

    private void wiz04AIxConfig_SizeChanged(object sender, EventArgs e) {
      GUI_ShowConnector();
    }

    /// <summary>
    /// Values are stored when focus leaves the box; an entry that does not parse is dropped, and
    /// the range is checked only when the wizard finishes.
    /// </summary>
    private void edtP1min_Leave(object sender, EventArgs e) {
      // Keys follow one pattern for channel n from 1 to 3: 38n1 and 38n2 take the S boxes, 38n3
      // and 38n4 the P boxes, and 38n0 is the entry GUI_ShowConnector reads.
      Core.dcpConfig.Data.SetIroom(3813, edtP1min.Text);
    }

    private void edtP1max_Leave(object sender, EventArgs e) {
      Core.dcpConfig.Data.SetIroom(3814, edtP1max.Text);
    }

    private void edtS1min_Leave(object sender, EventArgs e) {
      Core.dcpConfig.Data.SetIroom(3811, edtS1min.Text);
    }

    private void edtS1max_Leave(object sender, EventArgs e) {
      Core.dcpConfig.Data.SetIroom(3812, edtS1max.Text);
    }

    private void edtP2min_Leave(object sender, EventArgs e) {
      Core.dcpConfig.Data.SetIroom(3823, edtP2min.Text);
    }

    private void edtP2max_Leave(object sender, EventArgs e) {
      Core.dcpConfig.Data.SetIroom(3824, edtP2max.Text);
    }

    private void edtS2min_Leave(object sender, EventArgs e) {
      Core.dcpConfig.Data.SetIroom(3821, edtS2min.Text);
    }

    private void edtS2max_Leave(object sender, EventArgs e) {
      Core.dcpConfig.Data.SetIroom(3822, edtS2max.Text);
    }

    private void edtP3min_Leave(object sender, EventArgs e) {
      Core.dcpConfig.Data.SetIroom(3833, edtP3min.Text);
    }

    private void edtP3max_Leave(object sender, EventArgs e) {
      Core.dcpConfig.Data.SetIroom(3834, edtP3max.Text);
    }

    private void edtS3min_Leave(object sender, EventArgs e) {
      Core.dcpConfig.Data.SetIroom(3831, edtS3min.Text);
    }

    private void edtS3max_Leave(object sender, EventArgs e) {
      Core.dcpConfig.Data.SetIroom(3832, edtS3max.Text);
    }
  }
}
