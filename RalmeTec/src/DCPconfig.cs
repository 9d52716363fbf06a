/*
 * Runs a WinForms configuration wizard: the constructor creates the wizard page controls,
 * GUI_WizardInit loads a new DCP_ConfigData and fills the pages from it, and GUI_BuildWizTree adds
 * the pages to the main form's tree view according to the mode flags on Core.c3.
 * GUI_SelectWizardPage, GUI_GoNext and GUI_GoBack move through the tree by node index, and
 * GUI_NewWizardSelected docks the page stored in the node's Tag into the form's right panel.
 * Change handlers write each control's value into the data object with SetIroom, keyed by integer
 * slot numbers, and often read it back so the control shows what was stored. On the last page the
 * data is validated and written back with SetDatatoC3Mgr; in selector and refresh modes the CFG_
 * methods write type, motor and pump values through IPC calls instead. Because GUI_BuildWizTree
 * reads Core.dcpConfig.Data and the handlers use Core.fmain, the form must be passed to the
 * constructor and GUI_WizardInit must run before the tree is built in config mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalmeTec
{
    public class DCPconfig
    {
        /// <summary>
        /// Page currently docked in the right panel; it is hidden when another page is selected,
        /// and null until the first selection.
        /// </summary>
        private ucWizardPage SelectedWizardPage;

        /// <summary>
        /// Index of the selected tree node; GUI_GoNext and GUI_GoBack step from it by one.
        /// </summary>
        private int SelectedWizardNodeID;

        /// <summary>
        /// Page controls; the constructor creates only some of them, and GUI_AddWizardPage skips
        /// any page that is still null, so its node is not added.
        /// </summary>
        public wiz01InputVoltage wz01InputVoltage;

        public wiz02SystemUnit wz02SystemUnit;

        public wiz03RunMode wz03RunMode;

        public wiz04AIxConfig wz04AIxConfig;

        public wiz05MotorPump wz05MotorPump;

        public wiz06BrakingResistor wz06BrakingResistor;

        public wiz07SetpointInput wz07SetpointInput;

        public wiz08MotionControl wz08MotionControl;

        public wiz09Limits wz09Limits;

        public wiz10ReceiptTable wz10ReceiptTable;

        public wiz11Mapping wz11Mapping;

        /// <summary>
        /// Stand-alone page used in selector and refresh modes; it fills the right panel without a
        /// tree node and supplies the type, motor, pump and code values that the CFG_ methods
        /// write.
        /// </summary>
        public wiz99DCPSelector wz99DcpSelector;

        /// <summary>
        /// Null until GUI_WizardInit runs; each call replaces it with a new object, discarding
        /// earlier edits.
        /// </summary>
        private DCP_ConfigData data;

        public DCP_ConfigData Data
        {
            get
            {
                return data;
            }
        }

        /// <summary>
        /// Stores the form in Core.fmain, which every GUI_ method uses, and creates the pages whose
        /// titles come from GUI string IDs.
        /// </summary>
        public DCPconfig(frmMain _fmain)
        {
            Core.fmain = _fmain;
            wz03RunMode = new wiz03RunMode(Core.DB_GetGuiStr(10004));
            wz04AIxConfig = new wiz04AIxConfig(Core.DB_GetGuiStr(10006));
            wz06BrakingResistor = new wiz06BrakingResistor(Core.DB_GetGuiStr(10010));
            wz07SetpointInput = new wiz07SetpointInput(Core.DB_GetGuiStr(10012));
            wz08MotionControl = new wiz08MotionControl(Core.DB_GetGuiStr(10014));
            wz09Limits = new wiz09Limits(Core.DB_GetGuiStr(10016));
            wz10ReceiptTable = new wiz10ReceiptTable(Core.DB_GetGuiStr(10018));
            wz99DcpSelector = new wiz99DCPSelector();
        }

        /// <summary>
        /// True wenn die letzte Wizard-Page selektiert ist / Anzeige wird
        /// </summary>
        private bool GUI_LastWizardPageSelected
        {
            get
            {
                // Requires a selected node; with none, SelectedNode is null and reading Index
                // throws.
                return Core.fmain.tvWiz.SelectedNode.Index == Core.fmain.tvWiz.Nodes.Count - 1;
            }
        }

        private void GUI_AddWizardPage(ucWizardPage wiz)
        {
            // A null page adds no node, so the tree can hold fewer nodes than the pages listed in
            // GUI_BuildWizTree.
            if (wiz == null)
            {
                return;
            }
            // Count before Add is the index the new node receives, so TreeNodeID matches the node
            // index that GUI_SelectWizardPage uses.
            wiz.wizData.TreeNodeID = Core.fmain.tvWiz.Nodes.Count;
            wiz.wizData.WizTreeNode = Core.fmain.tvWiz.Nodes.Add(wiz.wizData.WizName);
            // The Tag lets GUI_NewWizardSelected map a selected node back to its page.
            wiz.wizData.WizTreeNode.Tag = wiz;
        }

        /// <summary>
        /// Wizard-Tree neu aufbauen
        /// </summary>
        public void GUI_BuildWizTree()
        {
            // Cleared first so a rebuild does not append a second set of nodes.
            Core.fmain.tvWiz.Nodes.Clear();
            if (Core.c3.DCPConfigMode)
            {
                // For an invalid device the hint shows the error text for ValidDcpErrorCode and
                // the tree stays empty, so no page can be selected.
                if (!Core.dcpConfig.Data.IsValidDcpDevice())
                {
                    Core.fmain.lblWizardHint.Text = Core.DB_GetErrorStr(Core.dcpConfig.Data.ValidDcpErrorCode);
                    return;
                }
                GUI_AddWizardPage(wz02SystemUnit);
                GUI_AddWizardPage(wz03RunMode);
                GUI_AddWizardPage(wz04AIxConfig);
                GUI_AddWizardPage(wz06BrakingResistor);
                GUI_AddWizardPage(wz07SetpointInput);
                GUI_AddWizardPage(wz08MotionControl);
                GUI_AddWizardPage(wz09Limits);
                // The receipt table page is appended only when Txx is at least 70; with Txx 69 the
                // tree ends at the limits page, with 70 the table page becomes the last node and
                // so the one that triggers validation in GUI_GoNext.
                if (Data.Txx >= 70)
                {
                    GUI_AddWizardPage(wz10ReceiptTable);
                }
                // Selecting node 0 docks the first page and sets the navigation buttons through
                // GUI_NewWizardSelected.
                GUI_SelectWizardPage(0);
                Core.fmain.tvWiz.BackColor = Core.colSeldelioGold;
                return;
            }
            // The flags are tested in the order config, selector, refresh, and only the first set
            // flag takes effect.
            if (Core.c3.DCPSelectorMode)
            {
                GUI_BuildDCPSelectorMode();
                return;
            }
            if (Core.c3.DCPRefreshMode)
            {
                // Refresh mode shows the selector page, rewrites the pump data and closes the main
                // form without user input, whatever CFG_RefreshDCPData returns.
                GUI_BuildDCPRefreshMode();
                CFG_RefreshDCPData();
                Core.fmain.Close();
            }
        }

        private void GUI_BuildDCPSelectorMode()
        {
            // Returns unless selector mode is active, so calling it in another mode leaves the
            // panel unchanged.
            if (!Core.c3.DCPSelectorMode)
            {
                return;
            }
            Core.fmain.lblWizardHint.Text = Core.DB_GetGuiStr(100);
            // Parenting to Panel2 with Fill docking makes the selector occupy the whole page area
            // before InitWizard runs.
            wz99DcpSelector.Parent = Core.fmain.scMain.Panel2;
            wz99DcpSelector.Dock = DockStyle.Fill;
            wz99DcpSelector.InitWizard();
        }

        private void GUI_BuildDCPRefreshMode()
        {
            // Same placement as the selector mode, guarded by the refresh flag instead.
            if (!Core.c3.DCPRefreshMode)
            {
                return;
            }
            Core.fmain.lblWizardHint.Text = Core.DB_GetGuiStr(100);
            wz99DcpSelector.Parent = Core.fmain.scMain.Panel2;
            wz99DcpSelector.Dock = DockStyle.Fill;
            wz99DcpSelector.InitWizard();
        }

        /// <summary>
        /// Wizard-Page per Nodeindex auswählen
        /// </summary>
        /// <param name="n"> Nodeindex im Wizard-Tree</param>
        public void GUI_SelectWizardPage(int n)
        {
            // Out-of-range indices are ignored, which makes GUI_GoBack on the first node and a
            // step past the last node do nothing; with eight nodes, GUI_SelectWizardPage(8)
            // returns at once.
            if (n < 0)
            {
                return;
            }
            if (n >= Core.fmain.tvWiz.Nodes.Count)
            {
                return;
            }
            SelectedWizardNodeID = n;
            Core.fmain.tvWiz.SelectedNode = Core.fmain.tvWiz.Nodes[SelectedWizardNodeID];
            // Called explicitly so the page is docked and the buttons updated as part of this
            // call.
            GUI_NewWizardSelected();
        }

        public void GUI_SetCaption(string typeString)
        {
            // Fills as GUI string 100, the product version and typeString, for example "<name>
            // <version> - <type>".
            string format = "{0} {1} - {2}";
            if (Core.dcpConfig.Data.DebugForceMode)
            {
                // The warning is appended to the format string after the third placeholder, so it
                // shows at the end of the caption.
                format += "  DEBUG FORCE DCP MODE !!!";
            }
            Core.fmain.Text = string.Format(format, Core.DB_GetGuiStr(100), Application.ProductVersion, typeString);
        }

        public bool GUI_WizardInit()
        {
            // Validity is tested on the fresh object before any data is loaded into it.
            data = new DCP_ConfigData();
            bool validDevice = data.IsValidDcpDevice();
            // Pages are filled only for a valid device whose data could be loaded; otherwise the
            // controls keep their earlier content, though the result still reports the device as
            // valid.
            if (validDevice && data.GetDataFromC3Mgr())
            {
                // The run mode page comes first because GUI_RunModeChanged sets newRunMode, which
                // the sensor interface lists and pictures read.
                GUI_RunModePage_Init();
                GUI_AixConfig_Init();
                GUI_BrakingResistorPage_Init();
                GUI_Setpoint_Init();
                GUI_MotionControl_Init();
                GUI_Limits_Init();
                GUI_ReceiptTablePage_Init();
            }
            // The caption is set in every case, including for an invalid device.
            GUI_SetCaption(data.C3ConfigTypeS10);
            return validDevice;
        }

        public void GUI_ShowErrorMessage(int errorno)
        {
            // The caption is error string 10 formatted with the error number; the message is the
            // text for that number.
            MessageBox.Show(Core.DB_GetErrorStr(errorno), string.Format(Core.DB_GetErrorStr(10), errorno), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public void GUI_ShowErrorMessage(int errorno, string text)
        {
            // Here the given text is the message and the error string for errorno becomes the
            // caption.
            MessageBox.Show(text, Core.DB_GetErrorStr(errorno), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public void GUI_NewWizardSelected()
        {
            // Nothing happens without a selected node or for a node that carries no page.
            if (Core.fmain.tvWiz.SelectedNode == null)
            {
                return;
            }
            if (Core.fmain.tvWiz.SelectedNode.Tag == null)
            {
                return;
            }
            if (SelectedWizardPage != null)
            {
                // Hiding the previous page keeps only one page visible in the shared panel.
                SelectedWizardPage.Visible = false;
            }
            SelectedWizardPage = (ucWizardPage)Core.fmain.tvWiz.SelectedNode.Tag;
            // Syncing the ID from the page keeps GUI_GoNext and GUI_GoBack correct after the user
            // clicks a node directly in the tree.
            SelectedWizardNodeID = SelectedWizardPage.wizData.TreeNodeID;
            // Needs data to be non-null, as it reads DCPCode for the hint.
            Core.fmain.lblWizardHint.Text = string.Format("{0} - {1}", SelectedWizardPage.wizData.WizName, data.DCPCode);
            SelectedWizardPage.Parent = Core.fmain.scMain.Panel2;
            SelectedWizardPage.Dock = DockStyle.Fill;
            SelectedWizardPage.Visible = true;
            SelectedWizardPage.Show();
            // BringToFront puts the page above other controls already docked in Panel2.
            SelectedWizardPage.BringToFront();
            // Runs the page-specific hook after the page is visible.
            GUI_NewWizardSelected(SelectedWizardPage);
            if (Core.fmain.tvWiz.SelectedNode != null)
            {
                // Back is enabled except on node 0; Next is enabled on every page but shows GUI
                // string 11 with tooltip 31 on the last node and string 12 with no tooltip
                // elsewhere.
                Core.fmain.btnBack.Enabled = Core.fmain.tvWiz.SelectedNode.Index > 0;
                Core.fmain.btnBack.Text = Core.DB_GetGuiStr(13);
                if (GUI_LastWizardPageSelected)
                {
                    Core.fmain.btnNext.Enabled = true;
                    Core.fmain.btnNext.Text = Core.DB_GetGuiStr(11);
                    Core.fmain.toolTip.SetToolTip(Core.fmain.btnNext, Core.DB_GetGuiStr(31));
                }
                else
                {
                    Core.fmain.btnNext.Enabled = true;
                    Core.fmain.btnNext.Text = Core.DB_GetGuiStr(12);
                    Core.fmain.toolTip.SetToolTip(Core.fmain.btnNext, "");
                }
            }
        }

        public void GUI_NewWizardSelected(ucWizardPage wp)
        {
            // Only the page whose wizData.ID is 4 has extra handling on selection.
            if (wp.wizData.ID == 4)
            {
                GUI_AixConfig_Selected();
            }
        }

        /// <summary>
        /// Einstellungen am End-Button
        /// </summary>
        ///<return> True wenn Programm beendet werden kann</return>
        public bool GUI_GoNext()
        {
            // In selector mode the result of writing the new type alone decides whether the
            // program may end.
            if (Core.c3.DCPSelectorMode)
            {
                return CFG_SetNewDCPType();
            }
            // Validation and writing happen only when Next is pressed on the last node in config
            // mode.
            if (Core.c3.DCPConfigMode && GUI_LastWizardPageSelected)
            {
                if (Core.dcpConfig.data.ConfigIsValid())
                {
                    if (Core.dcpConfig.data.SetDatatoC3Mgr())
                    {
                        return true;
                    }
                    // After a failed write the error is shown and control falls through to
                    // selecting the next node, which is past the last one and ignored, so the
                    // result is false and the page stays.
                    GUI_ShowErrorMessage(12);
                }
                else
                {
                    // Jumps to the page reported by ConfigValidPageID before showing the message;
                    // an out-of-range ID leaves the current page selected.
                    GUI_SelectWizardPage(Core.dcpConfig.data.ConfigValidPageID);
                    // With ConfigValidError 5 and an empty Txt1 the caption is "<error string 10>:
                    // 5"; a non-empty Txt1 is appended after " - ".
                    string caption = Core.dcpConfig.data.ConfigValidErrorTxt1 != string.Empty 
                        ? string.Format("{0}: {1} - {2}", Core.DB_GetErrorStr(10), Core.dcpConfig.data.ConfigValidError, Core.dcpConfig.data.ConfigValidErrorTxt1) 
                        : string.Format("{0}: {1}", Core.DB_GetErrorStr(10), Core.dcpConfig.data.ConfigValidError);
                    var message = Core.DB_GetErrorStr(Core.dcpConfig.data.ConfigValidError);
                    // The message is the error text followed by Txt2 on a new line.
                    message = message + Environment.NewLine + Core.dcpConfig.data.ConfigValidErrorTxt2;
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            // On any page but the last, Next steps one node forward and the program keeps running.
            GUI_SelectWizardPage(SelectedWizardNodeID + 1);
            return false;
        }

        public void GUI_GoBack()
        {
            // From node 0 this asks for index -1, which GUI_SelectWizardPage ignores.
            GUI_SelectWizardPage(SelectedWizardNodeID - 1);
        }

        public void GUI_HideNavBtns()
        {
            Core.fmain.btnBack.Hide();
            Core.fmain.btnNext.Hide();
        }





        /// <summary>
        /// Runmode
        /// </summary>
        private void GUI_RunModePage_Init()
        {
            wz03RunMode.cbxRunMode.Items.Clear();
            // Five entries from strings 60000 to 60004; the combo index is the run mode number
            // stored in slot 3800.
            for (int i = 0; i <= 4; i++)
            {
                wz03RunMode.cbxRunMode.Items.Add(Core.c3.IPC_DB_getstr(9, 60000 + i));
            }
            try
            {
                // A stored value outside 0 to 4 makes SelectedIndex throw, and the catch falls
                // back to the first entry.
                wz03RunMode.cbxRunMode.SelectedIndex = Core.dcpConfig.data.Iroom(3800);
            }
            catch
            {
                wz03RunMode.cbxRunMode.SelectedIndex = 0;
            }
            // Called explicitly so the info list, pictures and sensor lists match the loaded mode.
            GUI_RunModeChanged();

            wz03RunMode.lblDeltaP.Text = Core.DB_GetGuiStr(1500);
            wz03RunMode.lblDruckAnstieg.Text = Core.DB_GetGuiStr(1600);
            wz03RunMode.gbxLeckage.Text = Core.DB_GetGuiStr(1700);
            wz03RunMode.lblDruckstufe.Text = Core.DB_GetGuiStr(13872);
            wz03RunMode.lblHysterese.Text = Core.DB_GetGuiStr(13871);


            wz03RunMode.cbxLeckageMode.Items.Clear();
            wz03RunMode.cbxLeckageMode.Items.Add(Core.DB_GetGuiStr(1710));
            wz03RunMode.cbxLeckageMode.Items.Add(Core.DB_GetGuiStr(1711));
            // The third leakage option exists only for a constant pump, so a stored 2 on another
            // pump throws below and falls back to 0.
            if (Core.dcpConfig.data.IsConstantPump)
            {
                wz03RunMode.cbxLeckageMode.Items.Add(Core.DB_GetGuiStr(1712));
            }

            try
            {
                wz03RunMode.cbxLeckageMode.SelectedIndex = Core.dcpConfig.data.Iroom(3870);
            }
            catch
            {
                wz03RunMode.cbxLeckageMode.SelectedIndex = 0;
            }

            // Writes the chosen index back to slot 3870, so a fallback to 0 is also stored, and
            // redraws the picture with the final leakage mode.
            GUI_LeckageModeChanged();
        }

        public void GUI_RunModeChanged()
        {
            wz03RunMode.lbxInfo.Items.Clear();
            // Two blank lines precede the four description lines.
            wz03RunMode.lbxInfo.Items.Add("");
            wz03RunMode.lbxInfo.Items.Add("");
            // The combo index becomes newRunMode; with no selection it is -1 and takes the branch
            // that clears both images.
            Core.dcpConfig.data.newRunMode = wz03RunMode.cbxRunMode.SelectedIndex;
            if (Core.dcpConfig.data.newRunMode > 0)
            {
                for (int i = 0; i <= 3; i++)
                {
                    // Mode 3, for example, lists GUI strings 1430 to 1433.
                    wz03RunMode.lbxInfo.Items.Add(Core.DB_GetGuiStr(1400 + Core.dcpConfig.data.newRunMode * 10 + i));  
                }
                // At init this still reads the previous leakage slot; GUI_LeckageModeChanged
                // redraws afterwards with the selected one.
                GUI_SetPictures();
            }
            else 
            { 
                wz03RunMode.imgRunMode.Image = null;
                wz04AIxConfig.imgAIOverview.Image = null;
            }

            // The pressure fields exist only for mode 4, loaded from slots 3801 and 3802 when
            // shown.
            bool visible = Core.dcpConfig.data.newRunMode == 4;
            wz03RunMode.lblDeltaP.Visible = visible;
            wz03RunMode.lblDruckAnstieg.Visible = visible;
            wz03RunMode.edtDeltaP.Visible = visible;
            wz03RunMode.edtDruckAnstieg.Visible = visible;
            if (visible)
            {
                wz03RunMode.edtDeltaP.Text = data.IroomStr(3801);
                wz03RunMode.edtDruckAnstieg.Text = data.IroomStr(3802);
            }

            // The sensor interface lists are rebuilt for every run mode change. They use
            // data.RunMode, which returns newRunMode.
            GUI_AixConfig_SetInterface();  
        }

        private void GUI_SetPictures()
        {
            // The leakage value selects the image variant: 0 the base image, 1 the Druckventil
            // image, 2 the Bypass image; any other run mode leaves both images unchanged.
            int leakageMode = Core.dcpConfig.data.Iroom(3870);
            if (Core.dcpConfig.data.newRunMode == 1) //Q
            {
                wz03RunMode.imgRunMode.Image = RalmeTec.Properties.Resources.Q;
                if (leakageMode == 1)
                {
                    wz03RunMode.imgRunMode.Image = RalmeTec.Properties.Resources.Q_Druckventil;
                }
                if (leakageMode == 2)
                {
                    wz03RunMode.imgRunMode.Image = RalmeTec.Properties.Resources.Q_Bypass;
                }
                // The overview on the AIx page depends only on the run mode; for mode 2 with
                // leakage 2 the result is p_Bypass and DCP_p.
                wz04AIxConfig.imgAIOverview.Image = RalmeTec.Properties.Resources.DCP_Q;
            }
            else if (Core.dcpConfig.data.newRunMode == 2) //p
            {
                wz03RunMode.imgRunMode.Image = RalmeTec.Properties.Resources.p;
                if (leakageMode == 1)
                {
                    wz03RunMode.imgRunMode.Image = RalmeTec.Properties.Resources.p_Druckventil;
                }
                if (leakageMode == 2)
                {
                    wz03RunMode.imgRunMode.Image = RalmeTec.Properties.Resources.p_Bypass;
                }
                wz04AIxConfig.imgAIOverview.Image = RalmeTec.Properties.Resources.DCP_p;
            }
            if (Core.dcpConfig.data.newRunMode == 3) //pQ
            {
                wz03RunMode.imgRunMode.Image = RalmeTec.Properties.Resources.pQ;
                if (leakageMode == 1)
                {
                    wz03RunMode.imgRunMode.Image = RalmeTec.Properties.Resources.pQ_Druckventil;
                }
                if (leakageMode == 2)
                {
                    wz03RunMode.imgRunMode.Image = RalmeTec.Properties.Resources.pQ_Bypass;
                }
                wz04AIxConfig.imgAIOverview.Image = RalmeTec.Properties.Resources.DCP_pQ;
            }
            if (Core.dcpConfig.data.newRunMode == 4) //LS
            {
                wz03RunMode.imgRunMode.Image = RalmeTec.Properties.Resources.LS;
                if (leakageMode == 1)
                {
                    wz03RunMode.imgRunMode.Image = RalmeTec.Properties.Resources.LS_Druckventil;
                }
                if (leakageMode == 2)
                {
                    wz03RunMode.imgRunMode.Image = RalmeTec.Properties.Resources.LS_Bypass;
                }
                wz04AIxConfig.imgAIOverview.Image = RalmeTec.Properties.Resources.DCP_LS;
            }
        }

        public void GUI_LeckageModeChanged()
        {
            // With no selection the index is treated as 0.
            int ndx = wz03RunMode.cbxLeckageMode.SelectedIndex;
            if (ndx < 0)
            {
                ndx = 0;
            }

            // Stored before drawing because GUI_SetPictures reads slot 3870 back.
            Core.dcpConfig.data.SetIroom(3870, ndx);

            bool showPressureStage = false;
            bool showHysteresis = false;
            // Index 1 shows the pressure stage field, index 2 the hysteresis field, and 0 neither.
            if (ndx == 1)
            {
                showPressureStage = true;
            }
            if (ndx == 2)
            {
                showHysteresis = true;
            }

            wz03RunMode.lblDruckstufe.Visible = showPressureStage;
            wz03RunMode.edtDruckstufe.Visible = showPressureStage;
            wz03RunMode.lblHysterese.Visible = showHysteresis;
            wz03RunMode.edtHysterese.Visible = showHysteresis;

            // Both texts are refreshed even when their fields are hidden.
            wz03RunMode.edtHysterese.Text = data.IroomStr(3871);
            wz03RunMode.edtDruckstufe.Text = data.IroomStr(3872);

            GUI_SetPictures();
        }

        /// <summary>
        /// BrakingResistor
        /// </summary>
        private void GUI_BrakingResistorPage_Init()
        {

            wz06BrakingResistor.cbxBRMode.Items.Clear();          
            // The stored ID is read before the list is built, because selecting an entry later
            // writes the ID back through GUI_BrakingResistorChanged.
            int brakeResistorId = data.Iroom(212);

            // Entries 0 and 1 are always present, so for these IDs the combo index equals the ID.
            wz06BrakingResistor.cbxBRMode.Items.Add(Core.DB_GetBrakeResistor(0));
            wz06BrakingResistor.cbxBRMode.Items.Add(Core.DB_GetBrakeResistor(1));

            // The power string prefix decides which specific entries follow: a C3H1 prefix adds
            // 112, any other C3H prefix adds 111.
            if (data.C3_GetPower.StartsWith("C3H"))
            {
                if (data.C3_GetPower.StartsWith("C3H1"))
                {
                    wz06BrakingResistor.cbxBRMode.Items.Add(Core.DB_GetBrakeResistor(112));   
                }
                else
                {
                    wz06BrakingResistor.cbxBRMode.Items.Add(Core.DB_GetBrakeResistor(111));
                }
            }
            else
            {
               
                // The C3S prefixes tested here exclude each other, so at most one group is added;
                // C3S15 is the only one adding three entries.
                if (data.C3_GetPower.StartsWith("C3S0")) 
                { 
                    wz06BrakingResistor.cbxBRMode.Items.Add(Core.DB_GetBrakeResistor(102));
                }
                if (data.C3_GetPower.StartsWith("C3S10"))
                {
                    wz06BrakingResistor.cbxBRMode.Items.Add(Core.DB_GetBrakeResistor(103));
                }
                if (data.C3_GetPower.StartsWith("C3S15"))
                {
                    wz06BrakingResistor.cbxBRMode.Items.Add(Core.DB_GetBrakeResistor(104));
                    wz06BrakingResistor.cbxBRMode.Items.Add(Core.DB_GetBrakeResistor(109));
                    wz06BrakingResistor.cbxBRMode.Items.Add(Core.DB_GetBrakeResistor(110));
                }
                if (data.C3_GetPower.StartsWith("C3S3"))
                {
                    wz06BrakingResistor.cbxBRMode.Items.Add(Core.DB_GetBrakeResistor(103));
                }
            }

            // Index 0 remains for ID 0 and for any ID from 2 to 100 or below 0.
            wz06BrakingResistor.cbxBRMode.SelectedIndex = 0;
            if (brakeResistorId == 1)
            {
                wz06BrakingResistor.cbxBRMode.SelectedIndex = 1;
            }
            // A stored ID above 100 selects the specific entry with that ID; an ID not in the
            // list selects index 2, the first specific entry. If the power string added no entry,
            // index 2 does not exist and the assignment throws.
            if (brakeResistorId > 100)
            {
                wz06BrakingResistor.cbxBRMode.SelectedIndex = 2;
                // The loop keeps the last entry whose ID matches.
                for (int i = 2; i < wz06BrakingResistor.cbxBRMode.Items.Count; i++)
                {
                    if (((BrakeResistor)wz06BrakingResistor.cbxBRMode.Items[i]).ID == brakeResistorId)
                    {
                        wz06BrakingResistor.cbxBRMode.SelectedIndex = i;
                    }
                }
            }

            wz06BrakingResistor.lblBRwid.Text = Core.DB_GetGuiStr(1220);
            wz06BrakingResistor.lblBRpow.Text = Core.DB_GetGuiStr(1221);
            // These loaded values are replaced when GUI_BrakingResistorChanged runs below and
            // writes the selected entry's resistor and power values.
            wz06BrakingResistor.edtBRwid.Text = data.Iroom(210).ToString();
            wz06BrakingResistor.edtBRpow.Text = data.Iroom(211).ToString();
            GUI_BrakingResistorChanged();
        }

        public void GUI_BrakingResistorChanged()
        {
            // Without a selected item nothing is stored or changed.
            if (wz06BrakingResistor.cbxBRMode.SelectedItem == null)
            {
                return;
            }
            BrakeResistor br = (BrakeResistor)wz06BrakingResistor.cbxBRMode.SelectedItem;
            data.SetIroom(212, br.ID);
            // Visibility follows the value read back from the slot, not the entry directly.
            bool visible = data.Iroom(212) > 0;
            wz06BrakingResistor.lblBRwid.Visible = visible;
            wz06BrakingResistor.lblBRpow.Visible = visible;
            wz06BrakingResistor.edtBRwid.Visible = visible;
            wz06BrakingResistor.edtBRpow.Visible = visible;
            // The fields are shown for any ID above 0 but editable only for ID 1; an entry with ID
            // 104 shows its values read-only.
            visible = data.Iroom(212) == 1;
            wz06BrakingResistor.edtBRwid.Enabled = visible;
            wz06BrakingResistor.edtBRpow.Enabled = visible;
            wz06BrakingResistor.edtBRwid.Text = br.Resistor.ToString();
            wz06BrakingResistor.edtBRpow.Text = br.Power.ToString();
        }

        /// <summary>
        /// Setpoint
        /// </summary>
        private void GUI_Setpoint_Init()
        {

            wz07SetpointInput.cbxSPI.Items.Clear();
            // The three entries use strings 3100 to 3102, the same base entries as the sensor
            // interface lists.
            for (int i = 0; i <= 2; i++)
            {
                wz07SetpointInput.cbxSPI.Items.Add(Core.DB_GetGuiStr(3100 + i));  
            }
            // Iroom 3805 holds the combo index; the range values follow in 3806-3809. A value
            // above 2 throws, with no fallback.
            wz07SetpointInput.cbxSPI.SelectedIndex = data.Iroom(3805);

            // Called explicitly so the range fields and labels match the loaded index.
            GUI_Setpoint_Changed();
        }

        public void GUI_Setpoint_Changed()
        {
            int ndx = wz07SetpointInput.cbxSPI.SelectedIndex;
            // The index is stored at once, so every change of the combo updates slot 3805.
            data.SetIroom(3805, ndx);

            // Index 0 disables the four range fields and shows "0" in them; any higher index
            // enables them and loads slots 3806 to 3809.
            bool visible = ndx > 0;
            wz07SetpointInput.edtINmin.Enabled = visible;
            wz07SetpointInput.edtINmax.Enabled = visible;
            wz07SetpointInput.edtOUTmax.Enabled = visible;
            wz07SetpointInput.edtOUTmin.Enabled = visible;
            if (!visible)
            {
                wz07SetpointInput.edtINmin.Text = "0";
                wz07SetpointInput.edtINmax.Text = "0";
                wz07SetpointInput.edtOUTmax.Text = "0";
                wz07SetpointInput.edtOUTmin.Text = "0";
            }
            else
            {
                wz07SetpointInput.edtINmin.Text = data.IroomStr(3806);
                wz07SetpointInput.edtINmax.Text = data.IroomStr(3807);
                wz07SetpointInput.edtOUTmin.Text = data.IroomStr(3808);
                wz07SetpointInput.edtOUTmax.Text = data.IroomStr(3809);
            }
            // Label strings follow the index: index 2 gives strings 3132 and 3142.
            wz07SetpointInput.lblInput.Text = Core.DB_GetGuiStr(3130 + ndx); 
            wz07SetpointInput.lblOutput.Text = Core.DB_GetGuiStr(3140 + ndx); 
        }



        /// <summary>
        /// Anlagenkonfiguration AIx
        /// </summary>
        private void GUI_AixConfig_SetInterface()
        {
            // All three lists are rebuilt from scratch each time so the fieldbus entry matches the
            // current run mode.
            wz04AIxConfig.cbxDS1int.Items.Clear();
            wz04AIxConfig.cbxDS2int.Items.Clear();
            wz04AIxConfig.cbxDS3int.Items.Clear();
           
            string s;

            for (int i = 3100; i <= 3102; i++)
            {
                s = Core.DB_GetGuiStr(i);

                wz04AIxConfig.cbxDS1int.Items.Add(s);
                wz04AIxConfig.cbxDS2int.Items.Add(s);
                wz04AIxConfig.cbxDS3int.Items.Add(s);
            }
            // The fieldbus entry becomes the fourth item only on lists the run mode uses: mode 1
            // list 1, mode 2 list 2, mode 3 both; mode 4 and list 3 never get it.
            if (data.HasFieldBus)
            {
                s = Core.DB_GetGuiStr(3103);
                if (data.RunMode == 1) { wz04AIxConfig.cbxDS1int.Items.Add(s); }
                if (data.RunMode == 2) { wz04AIxConfig.cbxDS2int.Items.Add(s); }
                if (data.RunMode == 3) 
                { 
                    wz04AIxConfig.cbxDS1int.Items.Add(s);
                    wz04AIxConfig.cbxDS2int.Items.Add(s);
                }
            }


            // A stored index no longer in the list throws; for example index 3 on list 1 after
            // switching from mode 1 to mode 2, where the catch resets slot 3810 and the selection
            // to 0.
            try
            {
                wz04AIxConfig.cbxDS1int.SelectedIndex = data.Iroom(3810);
            }
            catch
            {
                data.SetIroom(3810, 0);
                wz04AIxConfig.cbxDS1int.SelectedIndex = 0;
            }
            try
            {
                wz04AIxConfig.cbxDS2int.SelectedIndex = data.Iroom(3820);
            }
            catch
            {
                data.SetIroom(3820, 0);
                wz04AIxConfig.cbxDS2int.SelectedIndex = 0;
            }
            try
            {
                wz04AIxConfig.cbxDS3int.SelectedIndex = data.Iroom(3830);
            }
            catch
            {
                data.SetIroom(3830, 0);
                wz04AIxConfig.cbxDS3int.SelectedIndex = 0;
            }
        }

        private void GUI_AixConfig_Init()
      
        {
               
            GUI_AixConfig_SetInterface();
         
            // Each sensor uses slots 38x1 to 38x4, the same layout GUI_WZ04_GetConfigValue
            // computes.
            wz04AIxConfig.edtP1min.Text = data.IroomStr(3813);
            wz04AIxConfig.edtP1max.Text = data.IroomStr(3814);
            wz04AIxConfig.edtS1min.Text = data.IroomStr(3811);
            wz04AIxConfig.edtS1max.Text = data.IroomStr(3812);
            wz04AIxConfig.edtP2min.Text = data.IroomStr(3823);
            wz04AIxConfig.edtP2max.Text = data.IroomStr(3824);
            wz04AIxConfig.edtS2min.Text = data.IroomStr(3821);
            wz04AIxConfig.edtS2max.Text = data.IroomStr(3822);
            wz04AIxConfig.edtP3min.Text = data.IroomStr(3833);
            wz04AIxConfig.edtP3max.Text = data.IroomStr(3834);
            wz04AIxConfig.edtS3min.Text = data.IroomStr(3831);
            wz04AIxConfig.edtS3max.Text = data.IroomStr(3832);

            // The info list shows values read by MSR_ReadData with fixed unit strings.
            wz04AIxConfig.lbxInfo.Items.Clear();
            wz04AIxConfig.lbxInfo.Items.Add("");
            wz04AIxConfig.lbxInfo.Items.Add(string.Format("{0}: {1}", Core.DB_GetGuiStr(19100), data.MSR_ReadData(3001)));
            wz04AIxConfig.lbxInfo.Items.Add("");
            wz04AIxConfig.lbxInfo.Items.Add(string.Format("{0}: {1} {2}", Core.DB_GetGuiStr(19108), data.MSR_ReadData(3007), "[bar]"));
            wz04AIxConfig.lbxInfo.Items.Add(string.Format("{0}: {1} {2}", Core.DB_GetGuiStr(19101), data.MSR_ReadData(3006), "[bar]"));
            wz04AIxConfig.lbxInfo.Items.Add(string.Format("{0}: {1} {2}", Core.DB_GetGuiStr(19102), data.MSR_ReadData(3010), "[1/min]"));
            wz04AIxConfig.lbxInfo.Items.Add(string.Format("{0}: {1} {2}", Core.DB_GetGuiStr(19103), data.MSR_ReadData(3017), "[kW]"));
            wz04AIxConfig.lbxInfo.Items.Add(string.Format("{0}: {1} {2}", Core.DB_GetGuiStr(19104), data.MSR_ReadData(3014), "[Nm]"));
            string flowQL = data.MSR_ReadData(3040);
            string flowQF = data.MSR_ReadData(3041);
            double flowTheoretical = 0;
            // The theoretical flow is the sum of values 3040 and 3041 parsed with the current
            // culture; if either does not parse, 0 is shown.
            try
            {
                flowTheoretical = double.Parse(flowQL) + double.Parse(flowQF);
            }
            catch
            {
            }
            wz04AIxConfig.lbxInfo.Items.Add(string.Format("{0}: {1} {2}", Core.DB_GetGuiStr(19107), flowTheoretical, "[l/min]"));
       
        }










        /// <summary>
        /// Returns the stored value for sensor psno, field as text: Iroom 3800 + 10*psno + field.
        /// Sensor 2 field 3, for example, is Iroom 3823. Mode 0 gives "0" without reading.
        /// </summary>
        private string GUI_WZ04_GetConfigValue(int psno, int field, int mode)
        {
            string value = "0";
            // Negative modes, such as -1 from an unselected combo, also give "0".
            if (mode >0)
            {
                value = data.IroomStr(3800 + psno * 10 + field);
            }
            return value;
        }

        private string GUI_WZ04_GetControlText(int psno, bool input, int mode)
        {
            // Only a negative mode gives "--" here; modes 0 and 3 for an input fall through to
            // string 3120.
            if (mode < 0) { return "--"; }
            if (input)
            {
                // The text ID is offset by the sensor number: mode 1 for sensor 2 gives string
                // 3021, mode 2 gives 3031.
                if (mode == 1) { return Core.DB_GetGuiStr(3019 + psno); }
                if (mode == 2) { return Core.DB_GetGuiStr(3029 + psno); }
                return Core.DB_GetGuiStr(3120);
            }
            else
            {
                // For an output, modes 1 to 3 give 3111, or 3112 for sensor 1 with
                // Volumenstromregelung set; any other mode gives 3110.
                if (mode >= 1 && mode <= 3)
                {
                    if (psno == 1 && Core.dcpConfig.data.Volumenstromregelung)
                    {
                        return Core.DB_GetGuiStr(3112);
                    }
                    return Core.DB_GetGuiStr(3111);
                }
                return Core.DB_GetGuiStr(3110);
            }
        }

        private string GUI_WZ04_GetConnectorText(int psno, int mode)
        {
            // Mode 1 for sensor 3 gives string 3042, mode 2 gives 3052; mode 3 gives 3150 for
            // every sensor, and anything else "--".
            if (mode == 1) { return Core.DB_GetGuiStr(3039 + psno); }
            if (mode == 2) { return Core.DB_GetGuiStr(3049 + psno); }
            if (mode == 3) { return Core.DB_GetGuiStr(3150); }
            return "--";
        }


        public void GUI_WZ04_InterfaceChanged(int no)
        {
            // The three blocks are the same apart from the controls and slot; a value of no
            // outside 1 to 3 does nothing.
            int ndx;
            bool visible;

            if (no == 1)
            {
                ndx = wz04AIxConfig.cbxDS1int.SelectedIndex;
                // The index is stored in slot 3810, 3820 or 3830 before the fields are refreshed.
                data.SetIroom(3810, ndx);
                // The range fields are shown only for index 1 or 2; index 3 hides them though
                // GUI_WZ04_GetConfigValue still loads their texts.
                visible = ndx == 1 || ndx == 2;
                wz04AIxConfig.edtP1max.Visible = visible;
                wz04AIxConfig.edtP1min.Visible = visible;
                wz04AIxConfig.edtS1max.Visible = visible;
                wz04AIxConfig.edtS1min.Visible = visible;
                wz04AIxConfig.lblDS1pressure.Visible = visible;
                wz04AIxConfig.lblDS1Sensor.Visible = visible;

                // Field numbers 3 and 4 are the pressure range and 1 and 2 the sensor range, so
                // sensor 1 reads slots 3813, 3814, 3811 and 3812.
                wz04AIxConfig.edtP1min.Text = GUI_WZ04_GetConfigValue(no, 3, ndx);
                wz04AIxConfig.edtP1max.Text = GUI_WZ04_GetConfigValue(no, 4, ndx);
                wz04AIxConfig.edtS1min.Text = GUI_WZ04_GetConfigValue(no, 1, ndx);
                wz04AIxConfig.edtS1max.Text = GUI_WZ04_GetConfigValue(no, 2, ndx);
                wz04AIxConfig.lblDS1Sensor.Text = GUI_WZ04_GetControlText(no, true, ndx);
                wz04AIxConfig.lblDS1pressure.Text = GUI_WZ04_GetControlText(no, false, ndx);
                wz04AIxConfig.lblDS1Input.Text = GUI_WZ04_GetConnectorText(no, ndx);
            }
            if (no == 2)
            {
                ndx = wz04AIxConfig.cbxDS2int.SelectedIndex;
                data.SetIroom(3820, ndx);
                visible = ndx == 1 || ndx == 2;
                wz04AIxConfig.edtP2max.Visible = visible;
                wz04AIxConfig.edtP2min.Visible = visible;
                wz04AIxConfig.edtS2max.Visible = visible;
                wz04AIxConfig.edtS2min.Visible = visible;
                wz04AIxConfig.lblDS2pressure.Visible = visible;
                wz04AIxConfig.lblDS2Sensor.Visible = visible;

                wz04AIxConfig.edtP2min.Text = GUI_WZ04_GetConfigValue(no, 3, ndx);
                wz04AIxConfig.edtP2max.Text = GUI_WZ04_GetConfigValue(no, 4, ndx);
                wz04AIxConfig.edtS2min.Text = GUI_WZ04_GetConfigValue(no, 1, ndx);
                wz04AIxConfig.edtS2max.Text = GUI_WZ04_GetConfigValue(no, 2, ndx);
                wz04AIxConfig.lblDS2Sensor.Text = GUI_WZ04_GetControlText(no, true, ndx);
                wz04AIxConfig.lblDS2pressure.Text = GUI_WZ04_GetControlText(no, false, ndx);
                wz04AIxConfig.lblDS2Input.Text = GUI_WZ04_GetConnectorText(no, ndx);
            }
            if (no == 3)
            {
                ndx = wz04AIxConfig.cbxDS3int.SelectedIndex;
                data.SetIroom(3830, ndx);
                visible = ndx == 1 || ndx == 2;
                wz04AIxConfig.edtP3max.Visible = visible;
                wz04AIxConfig.edtP3min.Visible = visible;
                wz04AIxConfig.edtS3max.Visible = visible;
                wz04AIxConfig.edtS3min.Visible = visible;
                wz04AIxConfig.lblDS3pressure.Visible = visible;
                wz04AIxConfig.lblDS3Sensor.Visible = visible;

                wz04AIxConfig.edtP3min.Text = GUI_WZ04_GetConfigValue(no, 3, ndx);
                wz04AIxConfig.edtP3max.Text = GUI_WZ04_GetConfigValue(no, 4, ndx);
                wz04AIxConfig.edtS3min.Text = GUI_WZ04_GetConfigValue(no, 1, ndx);
                wz04AIxConfig.edtS3max.Text = GUI_WZ04_GetConfigValue(no, 2, ndx);
                wz04AIxConfig.lblDS3Sensor.Text = GUI_WZ04_GetControlText(no, true, ndx);
                wz04AIxConfig.lblDS3pressure.Text = GUI_WZ04_GetControlText(no, false, ndx);
                wz04AIxConfig.lblDS3Input.Text = GUI_WZ04_GetConnectorText(no, ndx);
            }
        }



        private void GUI_AixConfig_Selected()
        {
    

            // All three group boxes are disabled first and re-enabled by run mode, so a mode below
            // 1 leaves all disabled with error text 100 in the hint.
            int rm = Core.dcpConfig.data.newRunMode;
            wz04AIxConfig.gbx1.Enabled = false;
            wz04AIxConfig.gbx2.Enabled = false;
            wz04AIxConfig.gbx3.Enabled = false;

            if (rm < 1)
            {
                Core.fmain.lblWizardHint.Text = Core.DB_GetErrorStr(100);
                return;
            }
            // The hint string follows the mode: mode 3 gives 1333.
            Core.fmain.lblWizardHint.Text = Core.DB_GetGuiStr(1330 + rm);
            // All three sensors are refreshed before the groups are enabled, so each shows values
            // matching its stored interface.
            GUI_WZ04_InterfaceChanged(1);
            GUI_WZ04_InterfaceChanged(2);
            GUI_WZ04_InterfaceChanged(3);
            // Mode 1 enables groups 1 and 3, mode 2 groups 2 and 3, modes 3 and 4 all three; only
            // the label texts differ between modes 3 and 4.
            if (rm == 1) //Q
            {
                wz04AIxConfig.gbx1.Enabled = true;
                wz04AIxConfig.gbx3.Enabled = true;
                wz04AIxConfig.lblDS1int.Text = Core.DB_GetGuiStr(3000);
                wz04AIxConfig.lblDS2int.Text = "";
                wz04AIxConfig.lblDS3int.Text = Core.DB_GetGuiStr(3006);
            }
            else if (rm == 2) //p
            {
                wz04AIxConfig.gbx2.Enabled = true;
                wz04AIxConfig.gbx3.Enabled = true;
                wz04AIxConfig.lblDS1int.Text = "";
                wz04AIxConfig.lblDS2int.Text = Core.DB_GetGuiStr(3001);
                wz04AIxConfig.lblDS3int.Text = Core.DB_GetGuiStr(3002);
            }
            else if (rm == 3) //pQ
            {
                wz04AIxConfig.gbx1.Enabled = true;
                wz04AIxConfig.gbx2.Enabled = true;
                wz04AIxConfig.gbx3.Enabled = true;
                wz04AIxConfig.lblDS1int.Text = Core.DB_GetGuiStr(3000);
                wz04AIxConfig.lblDS2int.Text = Core.DB_GetGuiStr(3001);
                wz04AIxConfig.lblDS3int.Text = Core.DB_GetGuiStr(3002);
            }
            else if (rm == 4) //LS
            {
                wz04AIxConfig.gbx1.Enabled = true;
                wz04AIxConfig.gbx2.Enabled = true;
                wz04AIxConfig.gbx3.Enabled = true;
                wz04AIxConfig.lblDS1int.Text = Core.DB_GetGuiStr(3003);
                wz04AIxConfig.lblDS2int.Text = Core.DB_GetGuiStr(3004);
                wz04AIxConfig.lblDS3int.Text = Core.DB_GetGuiStr(3005);
            }
        }


        /// <summary>
        /// MOTOR CONTROL
        /// </summary>
        private void GUI_InitDataGrid(DataGridView dv)
        {
            // Column 0 holds the read-only name, column 1 the editable value, and column 2 is
            // hidden.
            dv.ColumnCount = 3;
            dv.Columns[0].Name = Core.DB_GetGuiStr(19001);
            dv.Columns[0].ReadOnly = true;
            dv.Columns[1].Name = Core.DB_GetGuiStr(19002);
            dv.Columns[2].Name = Core.DB_GetGuiStr(19003);
            dv.Columns[2].ReadOnly = true;
            dv.Columns[2].Visible = false;
            dv.AllowUserToAddRows = false;
            dv.AllowUserToDeleteRows = false;
            // Users can neither add nor delete rows, so the rows set by the init methods stay
            // fixed.
            GUI_SizeDataGrid(dv);
        }

        private void GUI_SizeDataGrid(DataGridView dv)
        {
            // Widths are split in tenths of the grid width, 5, 4 and 1; a width of 405 gives 200,
            // 160 and 40, and the remainder of the division is not assigned.
            int dx = dv.Width / 10;
            if (dv.ColumnCount>2)
            {
                dv.Columns[0].Width = dx * 5;
                dv.Columns[1].Width = dx * 4;
                dv.Columns[2].Width = dx;
            }
        }

        private void GUI_InitDataGridRow(DataGridView dv, int iroom)
        {
            // The row name is GUI string 10000 plus the slot, so slot 440 shows string 10440.
            string name = Core.DB_GetGuiStr(10000 + iroom);
            int rowIndex = dv.Rows.Add(new object[] { name ,data.IroomStr(iroom) });
            // The row Tag carries the slot so GUI_EndEditParam can map an edit back to it.
            dv.Rows[rowIndex].Tag = iroom;
        }

        private void GUI_InitDataGridRowCBX(DataGridView dv, int iroom)
        {
            string name = Core.DB_GetGuiStr(10000 + iroom);
            int rowIndex = dv.Rows.Add(new object[] { name });
            DataGridViewComboBoxCell comboBox = new DataGridViewComboBoxCell();
            // The three options are strings 1800 to 1802, and the stored value is their index.
            comboBox.MaxDropDownItems = 4;
            comboBox.Items.Add(Core.DB_GetGuiStr(1800));
            comboBox.Items.Add(Core.DB_GetGuiStr(1801));
            comboBox.Items.Add(Core.DB_GetGuiStr(1802)); 
            try
            {
                comboBox.Value = comboBox.Items[data.Iroom(iroom)];
            }
            catch
            {
                // A stored value outside 0 to 2 shows the second option without changing the slot.
                comboBox.Value = comboBox.Items[1];
            }
            dv.Rows[rowIndex].Cells[1] = comboBox;
            // The slot goes on the cell Tag and the row Tag stays null, so GUI_EndEditParam
            // ignores these rows and GUI_CbxParamChanged handles them.
            dv.Rows[rowIndex].Cells[1].Tag = iroom;
        }

        private void GUI_MotionControl_Init()
        {
            // Four editable rows for slots 440 to 443.
            GUI_InitDataGrid(wz08MotionControl.grid);
            GUI_InitDataGridRow(wz08MotionControl.grid, 440);
            GUI_InitDataGridRow(wz08MotionControl.grid, 441);
            GUI_InitDataGridRow(wz08MotionControl.grid, 442);
            GUI_InitDataGridRow(wz08MotionControl.grid, 443);
        }

        public void GUI_EndEditParam(DataGridView dv, DataGridViewCellEventArgs e)
        {
            int iroom;
            try
            {
                // A null or non-int row Tag throws here; the catch maps it to 0 and the edit is
                // ignored.
                iroom = (int)dv.Rows[e.RowIndex].Tag;
            }
            catch
            {
                iroom = 0;
            }
            if (iroom <= 0) { return; }
            // A rejected value shows error 2000 with the row name from the column to the left and
            // the typed value.
            if (!data.SetIroom(iroom, dv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
            {
                string s = string.Format("'{0}' = {1}", dv.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value.ToString(), dv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                GUI_ShowErrorMessage(2000, s);
            }
            // The cell is rewritten with what IroomStr now returns, so it shows the stored value
            // whether or not the edit was accepted.
            dv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = data.IroomStr(iroom);
            // A value accepted by SetIroom can still fail Check_IROOM; the message is built the
            // same way as in GUI_GoNext, but the value stays stored.
            if (!data.Check_IROOM(iroom))
            {
                string caption;
                if (Core.dcpConfig.data.ConfigValidErrorTxt1 != string.Empty) 
                { 
                    caption = string.Format("{0}: {1} - {2}", Core.DB_GetErrorStr(10), Core.dcpConfig.data.ConfigValidError, Core.dcpConfig.data.ConfigValidErrorTxt1);
                }
                else 
                { 
                    caption = string.Format("{0}: {1}", Core.DB_GetErrorStr(10), Core.dcpConfig.data.ConfigValidError);
                }
                var message = Core.DB_GetErrorStr(Core.dcpConfig.data.ConfigValidError);
                message = message + Environment.NewLine + Core.dcpConfig.data.ConfigValidErrorTxt2;
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public void GUI_CbxParamChanged(DataGridView dv)
        {
            if (dv.SelectedCells.Count>0)
            { 
                // Only the first selected cell is checked, and only in the value column with a
                // slot in its Tag.
                DataGridViewCell cell = dv.SelectedCells[0];
                if (cell.ColumnIndex != 1) { return; }
                if (cell.Tag == null) { return; }
                int iroom = 0; 
                try
                {
                    iroom = (int)cell.Tag;
                }
                catch
                {
                } 
                // Only slots 3865 to 3867, the combo rows of the limits grid, are handled.
                if (iroom >= 3865 && iroom <= 3867)
                {
                    try
                    {
                        // A failed cast or lookup is swallowed and nothing is stored.
                        DataGridViewComboBoxCell comboCell = (DataGridViewComboBoxCell)cell;
                        // EditedFormattedValue gives the text chosen in the editor before it is
                        // committed; its position among the combo items is stored as the slot
                        // value.
                        string s = dv.CurrentCell.EditedFormattedValue.ToString();
                        for (int i = 0; i < comboCell.Items.Count; i++)
                        {
                            if (s == comboCell.Items[i].ToString())
                            {
                                data.SetIroom(iroom, i);
                                return;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        public void GUI_SizeChanged(DataGridView dv)
        {
            // Recomputes the column widths from the new grid width.
            GUI_SizeDataGrid(dv);
        }



        /// <summary>
        /// System limits
        /// </summary>
        private void GUI_Limits_Init()
        {
            GUI_InitDataGrid(wz09Limits.grid);
            // Rows appear in this call order, not in slot order; the three combo rows are slots
            // 3865, 3866 and 3867.
            GUI_InitDataGridRow(wz09Limits.grid, 3850);
            GUI_InitDataGridRowCBX(wz09Limits.grid, 3865);

            GUI_InitDataGridRow(wz09Limits.grid, 3859);
            GUI_InitDataGridRow(wz09Limits.grid, 3852);
            GUI_InitDataGridRow(wz09Limits.grid, 3853);
            GUI_InitDataGridRow(wz09Limits.grid, 3864); 
            GUI_InitDataGridRow(wz09Limits.grid, 3854);
            GUI_InitDataGridRow(wz09Limits.grid, 3855);
            GUI_InitDataGridRow(wz09Limits.grid, 3856);
            GUI_InitDataGridRowCBX(wz09Limits.grid, 3866);
            GUI_InitDataGridRow(wz09Limits.grid, 3857);
            GUI_InitDataGridRow(wz09Limits.grid, 3858);
            GUI_InitDataGridRow(wz09Limits.grid, 3862);
            GUI_InitDataGridRow(wz09Limits.grid, 3863);
            GUI_InitDataGridRowCBX(wz09Limits.grid, 3867);

            GUI_InitDataGridRow(wz09Limits.grid, 3860);
            GUI_InitDataGridRow(wz09Limits.grid, 3861);
        }

        //####################################################################################################
        //Receipt Table
        //####################################################################################################

        private void GUI_ReceiptTablePage_Init()
        {
            // Filling the table page is left to the receipt table object held by Data.
            Data.ReceiptTable.GUI_RefreshList();
        }


        private ListViewItem GUI_GetSelectedLVI(ListView lv)
        {
            // Returns null when nothing is selected, otherwise the first selected item.
            if (lv.SelectedItems==null)
            {
                return null;
            }
            if (lv.SelectedItems.Count < 1)
            {
                return null;
            }
            return lv.SelectedItems[0];
        }









        private bool CFG_SetPumpData()
        {
            // For an unknown pump code nothing is written and the result is false.
            cPump pump = Core.DB_GetPump(wz99DcpSelector.DCP_PumpCode);
            if (pump == null)
            {
                return false;
            }
            // Pump values are written as strings produced by ToString, to slots 3000 to 3035 and
            // 3040 to 3046.
            Core.c3.IPC_WrCFGMsrValue(3000, pump.ID.ToString());
            Core.c3.IPC_WrCFGMsrValue(3001, pump.DcpCode);
            Core.c3.IPC_WrCFGMsrValue(3002, pump.OrderingCode);
            Core.c3.IPC_WrCFGMsrValue(3003, pump.Rem);

            Core.c3.IPC_WrCFGMsrValue(3004, pump.VarDisPump.ToString());
            Core.c3.IPC_WrCFGMsrValue(3005, pump.Displacement.ToString());

            Core.c3.IPC_WrCFGMsrValue(3006, pump.Pnom.ToString());
            Core.c3.IPC_WrCFGMsrValue(3007, pump.Pmax.ToString());
            Core.c3.IPC_WrCFGMsrValue(3008, pump.Popt.ToString());

            Core.c3.IPC_WrCFGMsrValue(3009, pump.Nmin.ToString());
            Core.c3.IPC_WrCFGMsrValue(3010, pump.Nrat.ToString());
            Core.c3.IPC_WrCFGMsrValue(3011, pump.Nmax1.ToString());
            Core.c3.IPC_WrCFGMsrValue(3012, pump.Nmax2.ToString());

            Core.c3.IPC_WrCFGMsrValue(3013, pump.Inertia.ToString());

            Core.c3.IPC_WrCFGMsrValue(3014, pump.Trat.ToString());
            Core.c3.IPC_WrCFGMsrValue(3015, pump.Tmin.ToString());
            Core.c3.IPC_WrCFGMsrValue(3016, pump.Tmax.ToString());

            Core.c3.IPC_WrCFGMsrValue(3017, pump.Powrat.ToString());
            Core.c3.IPC_WrCFGMsrValue(3018, pump.Powmax.ToString());

            Core.c3.IPC_WrCFGMsrValue(3019, pump.MaxAcc.ToString());
            Core.c3.IPC_WrCFGMsrValue(3020, pump.A0.ToString());
            Core.c3.IPC_WrCFGMsrValue(3021, pump.A1.ToString());
            Core.c3.IPC_WrCFGMsrValue(3022, pump.A2.ToString());
            Core.c3.IPC_WrCFGMsrValue(3023, pump.A3.ToString());
            Core.c3.IPC_WrCFGMsrValue(3024, pump.B1.ToString());
            Core.c3.IPC_WrCFGMsrValue(3025, pump.B2.ToString());
            Core.c3.IPC_WrCFGMsrValue(3026, pump.C1.ToString());
            Core.c3.IPC_WrCFGMsrValue(3027, pump.D1.ToString());
            Core.c3.IPC_WrCFGMsrValue(3028, pump.E1.ToString());
            Core.c3.IPC_WrCFGMsrValue(3029, pump.E2.ToString());
            Core.c3.IPC_WrCFGMsrValue(3030, pump.F1.ToString());
            Core.c3.IPC_WrCFGMsrValue(3031, pump.G1.ToString());
            Core.c3.IPC_WrCFGMsrValue(3032, pump.H0.ToString());
            Core.c3.IPC_WrCFGMsrValue(3033, pump.H1.ToString());
            Core.c3.IPC_WrCFGMsrValue(3034, pump.H2.ToString());
            Core.c3.IPC_WrCFGMsrValue(3035, pump.H3.ToString());

            Core.c3.IPC_WrCFGMsrValue(3040, pump.QL.ToString());
            Core.c3.IPC_WrCFGMsrValue(3041, pump.QF.ToString());
            Core.c3.IPC_WrCFGMsrValue(3042, pump.PV.ToString());
            Core.c3.IPC_WrCFGMsrValue(3043, pump.PF.ToString());
            Core.c3.IPC_WrCFGMsrValue(3044, pump.ETA.ToString());
            Core.c3.IPC_WrCFGMsrValue(3045, pump.DIRINV.ToString());
            Core.c3.IPC_WrCFGMsrValue(3046, pump.D2.ToString());

            // The six DCPxxx entries of the selector go to slots 3100 to 3105.
            for (int i = 0; i < 6; i++)
            {
                Core.c3.IPC_WrCFGMsrValue(3100 + i, wz99DcpSelector.DCPxxx[i]);
            }

            
            // In debug force mode each non-empty INI entry DEBUG/MSR3000 to MSR3035 overwrites the
            // value just written; slots 3040 to 3046 have no override.
            if (Core.dcpConfig.Data.DebugForceMode)
            {
                string s;
                for (int i = 3000; i <= 3035; i++)
                {
                    s = Core.INI_RdStr("DEBUG", "MSR" + i.ToString(), string.Empty);
                    if (s != string.Empty)
                    {
                        Core.c3.IPC_WrCFGMsrValue(i, s);
                    }
                }
            }
             
            // The result is true once the pump is found, regardless of the individual write calls.
            return true;
        }


        private bool CFG_SetNewDCPType()
        {
            // Cyclic communication is disabled before any type, motor or value is changed.
            Core.c3.IPC_OPT_DisableCyclicCommunication();

            if (Core.dcpConfig.Data.DebugForceMode)
            {
                // The debug type is applied only when the INI value is longer than four
                // characters, and the motor only when its ID is above 0, so either step can be
                // skipped.
                string s = Core.INI_RdStr("DEBUG", "DCP_C3", "");
                if (s.Length > 4)
                {
                    if (!Core.c3.IPC_PRJ_SelectNewCompaxType(s))
                    {
                        return false;
                    }
                }
                int motorId = Core.INI_RdInt("DEBUG", "DCP_MOTORID", 0);
                if (motorId > 0)
                {
                    if (!Core.c3.IPC_PRJ_SelectNewMotor(motorId))
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Outside debug mode the type and the motor are both taken from the selector; the
                // motor ID is looked up from its code.
                if (!Core.c3.IPC_PRJ_SelectNewCompaxType(wz99DcpSelector.Compax3_NewType))
                {
                    return false;
                }
                if (!Core.c3.IPC_PRJ_SelectNewMotor(Core.DB_GetDCP_MotorId(wz99DcpSelector.DCP_MotorCode)))
                {
                    return false;
                }
            }
            // The code write is not checked; the pump data and voltage mode writes are, and a
            // failure returns false with earlier writes left in place.
            Core.c3.IPC_WrCFGMsrValue(2999, wz99DcpSelector.DCPcode);
            if (!CFG_SetPumpData()) { return false; }
            if (!Core.c3.IPC_WrCFGIntValue(90, wz99DcpSelector.I90_GetVoltageMode())) { return false; }

            // The init script runs after all values are written, and true results only when
            // setting the modified flag also succeeds.
            Core.c3.IPC_VBS_ExecuteInitScript();
            if (!Core.c3.IPC_PRJ_SetModifiedFlag()) { return false; }
            
            return true;
        }

        public bool CFG_RefreshDCPData()
        {
            // Unlike CFG_SetNewDCPType, this rewrites only the pump data and leaves type and motor
            // unchanged.
            Core.c3.IPC_OPT_DisableCyclicCommunication();
            return CFG_SetPumpData();
        }


    }
}
