/*
 * Shows and edits a set of INI flags and a Task500 instruction count, and stores each change as
 * soon as a control changes. On load the form is made topmost, Core's INI setup runs, and
 * GUI_RetrieveAndShowValues fills the controls from Core's INI_Rd and REG_Rd calls; clicking the
 * logo reruns that fill. Checkbox handlers write back through Core.INI_WrBool. The combo box
 * writes or deletes the Task500 value and then refreshes. The developer download box creates or
 * deletes tree.ini.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace C3_SystemInfo
{
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            this.TopMost = true;
            this.Text = "C3 ServoManager special settings";
            // Runs before GUI_RetrieveAndShowValues, so Core's INI setup is done before the first
            // value is read.
            Core.INI_SetCompax3Ini();
            GUI_RetrieveAndShowValues();
        }

        /// <summary>
        /// Both chkDEBUG5 and its handler use this one path, so the box and the file stay in step.
        /// </summary>
        private string TREE_INI_GetFullPath()
        {
            return C3_InstallInfo.Cpx3_DB_Path("tree.ini");
        }

        /// <summary>
        /// Each assignment to Checked raises CheckedChanged when the value differs, so a reload
        /// writes the value just read straight back through the matching handler; for chkDEBUG5
        /// that means recreating or deleting tree.ini.
        /// </summary>
        private void GUI_RetrieveAndShowValues()
        {
            string Sect = "DEBUG";
            this.chkDEBUG1.Checked = Core.INI_RdBool(Sect, "VIEWS", false);
            this.chkDEBUG2.Checked = Core.INI_RdBool("OVERVIEW", "FullDeviceID", false);
            this.chkDEBUG3.Checked = Core.INI_RdBool(Sect, "NOCTPCHECK", false);
            this.chkDEBUG4.Checked = Core.INI_RdBool(Sect, "NONEWDOC", false);
            // This box has no INI key: it is checked exactly when tree.ini exists.
            this.chkDEBUG5.Checked = File.Exists(TREE_INI_GetFullPath());
            // The log level is only shown here; no control on this form writes it.
            this.lblDEBUG5.Text = string.Format("Logging level {0}", Core.INI_RdInt(Sect, "LOG", 0));
            Sect = "OPT";
            this.chkOPT1.Checked = Core.INI_RdBool(Sect, "OTREE", false);
            this.chkOPT2.Checked = Core.INI_RdBool(Sect, "XMLT", false);
            this.chkOPT3.Checked = Core.INI_RdBool(Sect, "ADVSTATUS", false);
            this.lblDefaultC3Type.Text = string.Format("Default C3 type: {0}", Core.INI_RdStr("CPX3", "TYPE", ""));
            // With nothing stored, the defaults give "Last used port: COM Adr: 0 Baud: 115200".
            this.lblLastUsedComport.Text = string.Format("Last used port: COM{0} Adr: {1} Baud: {2}", Core.INI_RdStr("SYSTEM", "ComPortNo", ""),
                                                                                                        Core.INI_RdStr("SYSTEM", "Adr", "0"),
                                                                                                        Core.INI_RdStr("SYSTEM", "Baud", "115200")
                                                        );

            Int32 task500Size = Core.REG_RdTask500Size();
            string sFACT_DEFAULT;
            // Only exactly 50 counts as default; any other value read, higher or lower, shows
            // "changed".
            if (task500Size == 50) { sFACT_DEFAULT = "default !";} else { sFACT_DEFAULT = "changed";}
            this.lblTask500Size.Text = string.Format("IEC61131-3 Task500 max commands: {0}  {1}", task500Size, sFACT_DEFAULT);
            this.cbxTask500Instructions.Items.Clear();
            this.cbxTask500Instructions.Items.Add("Set to default 50 instructions !");
            this.cbxTask500Instructions.Items.Add("Set 75 instructions");
            this.cbxTask500Instructions.Items.Add("Set 100 instructions");
            this.cbxTask500Instructions.Items.Add("Set 125 instructions");                      
            this.cbxTask500Instructions.Items.Add("Set 150 instructions");
            this.cbxTask500Instructions.Items.Add("Set 175 instructions");
            this.cbxTask500Instructions.Items.Add("Set 200 instructions");
            // Leaving nothing selected lets any of the seven entries, including the one just used,
            // be picked again; the handler ignores the -1 index.
            this.cbxTask500Instructions.SelectedIndex = -1;
        }



        /// <summary>
        /// Each handler writes the box's new state to the same section and key that
        /// GUI_RetrieveAndShowValues reads it from; chkDEBUG2 uses section OVERVIEW, not DEBUG.
        /// </summary>
        private void chkDEBUG1_CheckedChanged(object sender, EventArgs e){ Core.INI_WrBool("DEBUG", "VIEWS", this.chkDEBUG1.Checked);}
        private void chkDEBUG2_CheckedChanged(object sender, EventArgs e){ Core.INI_WrBool("OVERVIEW", "FullDeviceID", this.chkDEBUG2.Checked);}
        private void chkDEBUG3_CheckedChanged(object sender, EventArgs e){ Core.INI_WrBool("DEBUG", "NOCTPCHECK", this.chkDEBUG3.Checked);}
        private void chkDEBUG4_CheckedChanged(object sender, EventArgs e){ Core.INI_WrBool("DEBUG", "NONEWDOC", this.chkDEBUG4.Checked);}
        private void chkOPT1_CheckedChanged(object sender, EventArgs e){ Core.INI_WrBool("OPT", "OTREE", this.chkOPT1.Checked);}
        private void chkOPT2_CheckedChanged(object sender, EventArgs e){ Core.INI_WrBool("OPT", "XMLT", this.chkOPT2.Checked);}
        private void chkOPT3_CheckedChanged(object sender, EventArgs e){ Core.INI_WrBool("OPT", "ADVSTATUS", this.chkOPT3.Checked);}
        /// <summary>
        /// Clicking the logo rereads every shown value, picking up changes made elsewhere.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e){ GUI_RetrieveAndShowValues();}

        private void cbxTask500Instructions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 comes from GUI_RetrieveAndShowValues clearing the selection, and this
            // handler itself calls that method, so returning here stops the refresh from acting
            // again.
            if (cbxTask500Instructions.SelectedIndex < 0) { return; }

            // The first entry removes the stored value rather than writing 50, and the refresh
            // then shows whatever REG_RdTask500Size returns without it.
            if (cbxTask500Instructions.SelectedIndex == 0)
            {
                Core.REG_DelTask500Size();
                GUI_RetrieveAndShowValues();
                return;
            }

            int Pos = cbxTask500Instructions.SelectedIndex;
            // Entry index maps in steps of 25: index 1 gives 75, index 3 gives 125, and index 6
            // gives 200.
            int Value = (Pos * 25) + 50; // compute new value : start with 50 + Pos*25 

            if (Value > 50)
            {
                Core.REG_WrTask500Size(Value);
            }

            // The refresh shows the new count and clears the selection again.
            GUI_RetrieveAndShowValues();
        }

        private void chkDEBUG5_CheckedChanged(object sender, EventArgs e)
        {
            string TREE_INI = TREE_INI_GetFullPath();  //  Settings like selected C3 nodes etc.

            // When checked, the box writes eight ITEM entries into section TREE of tree.ini
            // through the INI_WrStr call that takes the file path; when unchecked, it deletes the
            // file, so the next load shows the box unchecked.
            if (this.chkDEBUG5.Checked)
            {
                Core.INI_WrStr("TREE", "ITEM1", "0;1401;1401", TREE_INI);
                Core.INI_WrStr("TREE", "ITEM2", "1401;1460;1460", TREE_INI);
                Core.INI_WrStr("TREE", "ITEM3", "1401;1461;1461", TREE_INI);
                Core.INI_WrStr("TREE", "ITEM4", "1401;1462;1462", TREE_INI);
                Core.INI_WrStr("TREE", "ITEM5", "1401;1463;1463", TREE_INI);
                Core.INI_WrStr("TREE", "ITEM6", "1401;1464;1464", TREE_INI);
                Core.INI_WrStr("TREE", "ITEM7", "1401;1465;1465", TREE_INI);
                Core.INI_WrStr("TREE", "ITEM8", "1401;1466;1466", TREE_INI);
            }
            else
            {
                File.Delete(TREE_INI);
            }
        }




    }
}
