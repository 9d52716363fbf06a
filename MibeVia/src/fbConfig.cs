/*
 * Drives a three-tab setup window that maps process data between a PLC and a device over a
 * fieldbus, reading and writing numbered settings through Core.c3. InitFbConfig cuts two-digit
 * numbers out of the order code, and the ixx number picks the bus. Only the ProfiBus and ProfiNet
 * branches load settings, fill the two setting combo boxes and build the PAD and PED lists. The
 * 16-slot arrays PLC_C3 (PAD side: lvP2, pnlP2) and C3_PLC (PED side: lvP3, pnlP3) hold objects
 * from the MAPPINGOBJS table. Every slot edit recalculates PadWords, PedWords and PPO, rebuilds
 * the list and repaints the panel. Next on the last tab writes everything back and closes the form
 * only when no write failed.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace MibeVia
{
    public static class fbConfig
    {
        /// <summary>
        /// Order code from config string 10 with every space removed. The character positions 9,
        /// 12, 15 and 18 used by InitFbConfig apply to this space-free text.
        /// </summary>
        private static string c3_ordercode;
        /// <summary>
        /// Two-digit values cut from the order code by InitFbConfig and reset to 0 before each
        /// parse. ixx decides which bus property below is true, and txx decides isDCP.
        /// </summary>
        private static int fxx;
        private static int ixx;
        private static int txx;
        private static int mxx;

        /// <summary>
        /// Public run mode number. A value below 1 makes the ProfiBus and ProfiNet saves fail, and
        /// makes DCP_T20_DoDefaultMapping show an error instead of loading defaults. The four
        /// properties below test it for 1 to 4.
        /// </summary>
        public static int DCP_RunMode;
        public static string DCP_RunModeStr;

        public static string C3OrderCode { get { return c3_ordercode; } }
        /// <summary>
        /// At most one of these six bus properties is true, because each compares the single ixx
        /// value with a different number. Any other ixx leaves all of them false.
        /// </summary>
        public static bool isProfiBus { get { return (ixx == 20); } }
        public static bool isCANopen { get { return (ixx == 21); } }
        public static bool isDeviceNet { get { return (ixx == 22); } }
        public static bool isEthernetPowerlink { get { return (ixx == 30); } }
        public static bool isEtherCAT { get { return (ixx == 31); } }
        public static bool isProfiNet { get { return (ixx == 32); } }
        /// <summary>
        /// isDCP does not depend on the bus: it is true for txx 20 or 70, although the default
        /// mapping acts only for 20.
        /// </summary>
        public static bool isDCP { get { return (txx == 20 || txx == 70); } }

        public static bool DCP_RM1_Volumenstromregelung { get { return (DCP_RunMode == 1); } }
        public static bool DCP_RM2_Druckregelung { get { return (DCP_RunMode == 2); } }
        public static bool DCP_RM3_VolumenstromregelungMitDruckregelung { get { return (DCP_RunMode == 3); } }
        public static bool DCP_RM4_LoadSensing { get { return (DCP_RunMode == 4); } }

        /// <summary>
        /// Set true by InitFbConfig. While it is true, the selection tree offers only objects whose
        /// IxxTxx contains I20T20; while false, every object of the right direction is listed.
        /// </summary>
        public static bool DeviceFilterEnabled;

        /// <summary>
        /// Last label and combo box returned by SettingLbl and SettingCbx. The init methods call
        /// one of those and then keep using SelLBL or SelCBX, so another call in between would
        /// redirect the following lines.
        /// </summary>
        private static Label SelLBL;
        private static ComboBox SelCBX;

        private static void Set_SaveSettingsError()
        {
            SaveSettingsError = true;
        }

        /// <summary>
        /// Maps setting numbers 1 to 5 onto label1 to label5 and also stores the result in SelLBL.
        /// Any other number returns null.
        /// </summary>
        private static Label SettingLbl(int no)
        {
            SelLBL = null;

            if (no == 1) SelLBL = Core.fmain.label1;
            if (no == 2) SelLBL = Core.fmain.label2;
            if (no == 3) SelLBL = Core.fmain.label3;
            if (no == 4) SelLBL = Core.fmain.label4;
            if (no == 5) SelLBL = Core.fmain.label5;

            return SelLBL;
        }

        /// <summary>
        /// Combo box counterpart of SettingLbl, storing its result in SelCBX; numbers outside 1 to
        /// 5 give null.
        /// </summary>
        private static ComboBox SettingCbx(int no)
        {
            SelCBX = null;

            if (no == 1) SelCBX = Core.fmain.comboBox1;
            if (no == 2) SelCBX = Core.fmain.comboBox2;
            if (no == 3) SelCBX = Core.fmain.comboBox3;
            if (no == 4) SelCBX = Core.fmain.comboBox4;
            if (no == 5) SelCBX = Core.fmain.comboBox5;

            return SelCBX;
        }


        /// <summary>
        /// Sixteen process-data slots per direction. Slot k is fieldbus index k+1 in the get and
        /// set methods. Mapped slots run from slot 0 onward, which the list views and
        /// PAD_PED_isEmpty depend on.
        /// </summary>
        private static MappingObj[] PLC_C3;
        private static MappingObj[] C3_PLC;

        /// <summary>
        /// Frame size derived from the slots by I20_CalcFrame or I32_CalcFrame: total words per
        /// side and the PPO number looked up from them. The save methods write these values as they
        /// stand, so they must be recalculated after every slot change.
        /// </summary>
        private static int PPO;
        private static int PadWords;
        private static int PedWords;

        /// <summary>
        /// Returns false when the order code can't be parsed, names a bus number below 20, or no
        /// bus init accepted the window. Every step still runs, so the window is set up even when
        /// the result is false.
        /// </summary>
        public static bool InitFbConfig()
        {
            // Cleared first, so USER_SettingsCanged ignores calls while the combo boxes are being
            // filled. It becomes true only if GUI_InitMainWindow succeeds.
            MainWindowInitalized = false;
            bool retval = true;

            c3_ordercode = Core.c3.IPC_RdCFGStrValue(10).Replace(" ", "");

            fxx = 0;
            ixx = 0;
            txx = 0;
            mxx = 0;

            // The four parses run in order, so a failure keeps that value and all later ones at 0.
            // A code shorter than 20 characters makes Substring throw, which the catch also turns
            // into false. For a code whose characters 12 and 13 are 32, ixx becomes 32 and
            // isProfiNet is true.
            try
            {
                fxx = Int32.Parse(c3_ordercode.Substring(9, 2));
                ixx = Int32.Parse(c3_ordercode.Substring(12, 2));
                txx = Int32.Parse(c3_ordercode.Substring(15, 2));
                mxx = Int32.Parse(c3_ordercode.Substring(18, 2));
            }
            catch
            {
                retval = false;
            }

            //decode ordercode
            if (ixx < 20)
            {
                retval = false;
            }

            // Created before GUI_InitMainWindow because the bus init methods fill these arrays
            // slot by slot.
            C3_PLC = new MappingObj[16];
            PLC_C3 = new MappingObj[16];

            DeviceFilterEnabled = true;

            MainWindowInitalized = GUI_InitMainWindow();
            if (!MainWindowInitalized)
            {
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Picks the header image for the active bus and falls back to the general image for any
        /// other ixx.
        /// </summary>
        public static Image GUI_GetFBImage()
        {
            if (isProfiBus) return Properties.Resources.I20Profibus;
            else if (isCANopen) return Properties.Resources.I21CANopen;
            else if (isDeviceNet) return Properties.Resources.I22Devicenet;
            else if (isEthernetPowerlink) return Properties.Resources.I30EthernetPowerlink;
            else if (isEtherCAT) return Properties.Resources.I31EtherCAT;
            else if (isProfiNet) return Properties.Resources.I32ProfiNet;
            else return Properties.Resources.Seldelio;
        }

        /// <summary>
        /// Writes zero to every stored setting of the active bus, then reruns its init. The init
        /// reads the zeros back, finds both sides empty, and so lets DCP_T20_DoDefaultMapping load
        /// the defaults. For any other bus, only the panels are repainted.
        /// </summary>
        public static void GUI_ResetFBSettings()
        {
            if (isProfiBus)
            {
                Core.c3.IPC_WrCFGIntValue(470, 0);
                //init PKW
                Core.c3.IPC_WrCFGIntValue(476, 0);
                //init ErrorReaction
                Core.c3.IPC_WrCFGIntValue(477, 0);
                //init PPO
                Core.c3.IPC_WrCFGIntValue(478, 0);
                //init PAD words
                Core.c3.IPC_WrCFGIntValue(529, 0);
                //init PED words
                Core.c3.IPC_WrCFGIntValue(559, 0);

                for (int i = 501; i <= 508; i++)
                {
                    //init mapping object
                    Core.c3.IPC_WrCFGIntValue(i, 0);
                    Core.c3.IPC_WrCFGIntValue(i + 10, 0);
                    Core.c3.IPC_WrCFGIntValue(i + 20, 0);
                    Core.c3.IPC_WrCFGIntValue(i + 30, 0);
                    Core.c3.IPC_WrCFGIntValue(i + 40, 0);
                    Core.c3.IPC_WrCFGIntValue(i + 50, 0);
                    Core.c3.IPC_WrCFGIntValue(i + 4000, 0);
                    Core.c3.IPC_WrCFGIntValue(i + 4010, 0);
                    Core.c3.IPC_WrCFGIntValue(i + 4020, 0);
                    Core.c3.IPC_WrCFGIntValue(i + 4030, 0);
                    Core.c3.IPC_WrCFGIntValue(i + 4040, 0);
                    Core.c3.IPC_WrCFGIntValue(i + 4050, 0);
                }

                GUI_InitI20_ProfiBus();
            }
            else if (isProfiNet)
            {
                // 4600 to 4603 hold the general ProfiNet values written by GUI_I32_ProfiNet_Save:
                // 4601 the channel, 4602 the error reaction and 4603 the PPO number.
                for (int i = 4600; i <= 4603; i++)
                {
                    //init FBconfig
                    Core.c3.IPC_WrCFGIntValue(i, 0);
                }
                //init Words for PAD
                Core.c3.IPC_WrCFGIntValue(4630, 0);
                //init Words for PED
                Core.c3.IPC_WrCFGIntValue(4670, 0);

                // Slot n keeps its object at 4630+n and its signal number at 4650+n for PAD, and
                // at 4670+n and 4690+n for PED. So n = 1 clears 4631, 4651, 4671 and 4691.
                for (int i = 4631; i <= 4646; i++)
                {
                    //init PAD
                    Core.c3.IPC_WrCFGIntValue(i, 0);
                    Core.c3.IPC_WrCFGIntValue(i + 20, 0);
                    //init PED
                    Core.c3.IPC_WrCFGIntValue(i + 40, 0);
                    Core.c3.IPC_WrCFGIntValue(i + 60, 0);
                }

                GUI_InitI32_ProfiNET();
            }
            // Repaints both graph panels so the bar widths follow the word counts the init just
            // recalculated.
            Core.fmain.pnlP2.Refresh();
            Core.fmain.pnlP3.Refresh();
        }

        /// <summary>
        /// Returns false whether or not the bus matches, as do the DeviceNet, Powerlink and
        /// EtherCAT methods below. For these buses, GUI_InitMainWindow therefore ends without a
        /// successful bus init.
        /// </summary>
        private static bool GUI_InitI21_CanOpen()
        {
            if (!isCANopen) return false;

            return false;
        }

        private static bool GUI_InitI22_DeviceNet()
        {
            if (!isDeviceNet) return false;

            return false;
        }

        private static bool GUI_InitI30_EthernetPowerlink()
        {
            if (!isEthernetPowerlink) return false;

            return false;
        }

        private static bool GUI_InitI31_EtherCAT()
        {
            if (!isEtherCAT) return false;

            return false;
        }

        /// <summary>
        /// Resets the shared window parts, then offers the work to each bus init in turn. Each one
        /// returns false at once for a bus other than its own, so at most one does any work. The
        /// result is true only for ProfiBus or ProfiNet.
        /// </summary>
        public static bool GUI_InitMainWindow()
        {
            //Hide all configuration items
            for (int i = 1; i <= 5; i++)
            {
                SettingCbx(i).Visible = false;
                SettingLbl(i).Visible = false;
            }

            //Set background image
            Core.fmain.imgFieldbus.Image = GUI_GetFBImage();



            // The run mode text is set only for DCP codes; otherwise lblMode keeps whatever text
            // it had.
            if (isDCP)
            {
                //Display Operation mode
                Core.fmain.lblMode.Text = Core.DB_DCP_GetRunModeStr();
            }

            //prepare titel
            Core.fmain.Text = string.Format("{0} --  {1}",
                                    Core.DB_GetGuiStr(100 + ixx),
                                    C3OrderCode);

            Core.fmain.btnBack.Text = Core.DB_GetGuiStr(13);
            Core.fmain.btnNext.Text = Core.DB_GetGuiStr(12);
            Core.fmain.btnCancel.Text = Core.DB_GetGuiStr(10);

            if (GUI_InitI20_ProfiBus()) return true;

            if (GUI_InitI32_ProfiNET()) return true;

            if (GUI_InitI21_CanOpen()) return true;

            if (GUI_InitI22_DeviceNet()) return true;

            if (GUI_InitI30_EthernetPowerlink()) return true;

            if (GUI_InitI31_EtherCAT()) return true;

            return false;
        }

        /// <summary>
        /// Both savers are called, and each returns at once unless its bus is active. For any other
        /// bus nothing is written and the result is true. Failures are collected in
        /// SaveSettingsError instead of being returned, which is why the flag is cleared first.
        /// </summary>
        public static bool GUI_SaveSettingsToC3Mgr()
        {
            SaveSettingsError = false;

            GUI_I20_Profibus_Save();

            GUI_I32_ProfiNet_Save();

            return !SaveSettingsError;
        }



        /// <summary>
        /// Builds a mapping object from the current row of a MAPPINGOBJS query, with numeric
        /// columns parsed through Core.INT_Parse and 0 as fallback. Bit value 2 of FLAGS sets the
        /// direction: FLAGS 6 gives 6 &amp; 2 = 2 and PlcToC3 true, while FLAGS 5 gives 0 and
        /// false.
        /// </summary>
        public static MappingObj DB_GetMappingObj(OleDbDataReader r)
        {
            MappingObj m = new MappingObj();

            m.IdxSidx = Core.INT_Parse(r["IDXSIDX"], 0);

            m.Name = r["ONAME"].ToString();
            m.Type = r["OTYPE"].ToString();
            m.Words = Core.INT_Parse(r["WORDS"], 0);
            m.DspWords = Core.INT_Parse(r["DSPWORDS"], 0);
            m.Flags = Core.INT_Parse(r["FLAGS"], 0);
            m.PdSigNo = Core.INT_Parse(r["PDSIGNO"], 0);
            m.CANBusNo = r["CANBusNo"].ToString();
            m.DspType = Core.INT_Parse(r["DSPTYPE"], 0);
            m.PlcToC3 = ((m.Flags & 2) == 2);
            m.IxxTxx = r["IXXTXX"].ToString();
            m.REM1 = r["REM1"].ToString();

            return m;
        }
        /// <summary>
        /// Loads an object by IdxSidx and marks it as default. That turns its list row yellow and
        /// blocks editing it by double click.
        /// </summary>
        private static MappingObj DB_GetMappingObj_DEFAULT(int idxsidx)
        {
            MappingObj m = DB_GetMappingObj(idxsidx);

            m.IsDefault = true;

            return m;
        }
        private static MappingObj DB_GetMappingObj(int idxsidx)
        {
            if (idxsidx < 1000) return new MappingObj();

            using (OleDbDataReader r = Core.DB_GetReader(String.Format("SELECT * FROM MAPPINGOBJS WHERE IDXSIDX = {0}", idxsidx)))
            {
                if (r.Read())
                {
                    return DB_GetMappingObj(r);
                }
            }

            return new MappingObj();
        }



        /// <summary>
        /// Draws on a Graphics from CreateGraphics, so the picture lasts only until the panel's
        /// next repaint. Each of the 16 cells is (width − 6) / 16 pixels wide: with a 326-pixel
        /// panel, w is 20 and 5 PAD words fill 100 pixels. A word count above 16 fills past the
        /// last cell.
        /// </summary>
        public static void GUI_Draw_PADPED_Graph(Panel pnl, bool pad)
        {
            Pen pen = new Pen(Color.Black);

            int w = (pnl.Width - 6) / 16;
            int h = (pnl.Height - 6);

            pen.Width = 3;

            int fillWidth = w * PedWords;
            if (pad) fillWidth = w * PadWords;

            Graphics g = pnl.CreateGraphics();

            using (SolidBrush br = new SolidBrush(Core.colSeldelioGold)) g.FillRectangle(br, new Rectangle(2, 1, fillWidth, h));

            for (int l = 0; l <= 15; l++)
            {
                g.DrawRectangle(pen, new Rectangle(l * w + 2, 1, w, h));
            }

            g.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Paint-event version for the PAD panel. It draws into e.Graphics, which belongs to the
        /// event, and disposes only its own pen. The fill width is w times PadWords from the last
        /// frame calculation.
        /// </summary>
        public static void GUI_DrawPLC2C3(PaintEventArgs e)
        {
            Pen pen = new Pen(Color.Black);
            int l;

            // Layout comes from the panel's client area, not the clip rectangle, so a partial
            // repaint keeps the grid's scale.
            int w = (Core.fmain.pnlP2.ClientSize.Width - 6) / 16;
            int h = (Core.fmain.pnlP2.ClientSize.Height - 6);

            pen.Width = 3;

            using (SolidBrush br = new SolidBrush(Core.colSeldelioGold)) e.Graphics.FillRectangle(br, new Rectangle(2, 1, w * PadWords, h));

            for (l = 0; l <= 15; l++)
            {
                e.Graphics.DrawRectangle(pen, new Rectangle(l * w + 2, 1, w, h));
            }

            pen.Dispose();
        }

        /// <summary>
        /// Same drawing for the PED panel pnlP3, filled according to PedWords.
        /// </summary>
        public static void GUI_DrawC32PLC(PaintEventArgs e)
        {
            Pen pen = new Pen(Color.Black);
            int l;

            int w = (Core.fmain.pnlP3.ClientSize.Width - 6) / 16;
            int h = (Core.fmain.pnlP3.ClientSize.Height - 6);

            pen.Width = 3;

            using (SolidBrush br = new SolidBrush(Core.colSeldelioGold)) e.Graphics.FillRectangle(br, new Rectangle(2, 1, w * PedWords, h));


            for (l = 0; l <= 15; l++)
            {
                e.Graphics.DrawRectangle(pen, new Rectangle(l * w + 2, 1, w, h));
            }

            pen.Dispose();
        }


        /// <summary>
        /// A row index equals an array slot because list rows are added in slot order from slot 0.
        /// The trailing blank row sits at the first empty slot, so double-clicking it edits that
        /// slot. Default rows and buttons other than the left one do nothing, and the call goes to
        /// the editor of the active bus.
        /// </summary>
        public static void GUI_PLC2C3_DoubleClicked(MouseEventArgs e)
        {
            int SelIndex = -1;

            if (Core.fmain.lvP2.SelectedIndices.Count > 0)
            {
                SelIndex = Core.fmain.lvP2.SelectedIndices[0];
                if (PLC_C3[SelIndex].IsDefault) { return; }
            }
            else { return; }

            if (e.Button == MouseButtons.Left)
            {
                if (isProfiBus)
                {
                    GUI_I20_SelectPxD(SelIndex, true);
                }
                else if (isProfiNet)
                {
                    GUI_I32_SelectPxD(SelIndex, true);
                }
            }
        }
        /// <summary>
        /// PED counterpart, acting on lvP3 and C3_PLC.
        /// </summary>
        public static void GUI_C32PLC_DoubleClicked(MouseEventArgs e)
        {

            int SelIndex = -1;

            if (Core.fmain.lvP3.SelectedIndices.Count > 0)
            {
                SelIndex = Core.fmain.lvP3.SelectedIndices[0];
                if (C3_PLC[SelIndex].IsDefault) { return; }
            }
            else { return; }

            if (e.Button == MouseButtons.Left)
            {
                if (isProfiBus)
                {
                    GUI_I20_SelectPxD(SelIndex, false);
                }
                else if (isProfiNet)
                {
                    GUI_I32_SelectPxD(SelIndex, false);
                }
            }
        }

        public static void GUI_TabPageChanged()
        {
            GUI_SetBtnState();
        }

        /// <summary>
        /// Treats tab index 2 as the last page. Back is disabled on tab 0, and Next stays enabled,
        /// showing GUI string 11 on tab 2 and 12 elsewhere.
        /// </summary>
        private static void GUI_SetBtnState()
        {
            int idx = Core.fmain.tabControl1.SelectedIndex;

            Core.fmain.btnBack.Enabled = (idx > 0);
            Core.fmain.btnNext.Enabled = true;
            if (idx == 2)
            {
                Core.fmain.btnNext.Text = Core.DB_GetGuiStr(11);
            }
            else
            {
                Core.fmain.btnNext.Text = Core.DB_GetGuiStr(12);
            }
        }

        /// <summary>
        /// On tab 2, Next saves, and the form closes only when the save reported no error;
        /// otherwise the window stays open, possibly switched to tab 1 by a PAD error. Below tab 2,
        /// Next moves one tab forward.
        /// </summary>
        public static void USER_NextClicked()
        {
            int idx = Core.fmain.tabControl1.SelectedIndex;

            if (idx == 2)
            {
                if (GUI_SaveSettingsToC3Mgr()) Core.fmain.Close();
                return;
            }
            else if (idx < 2)
            {
                Core.fmain.tabControl1.SelectedIndex = idx + 1;
            }

            GUI_SetBtnState();
        }

        /// <summary>
        /// Moves one tab back unless already on tab 0, then refreshes the buttons.
        /// </summary>
        public static void USER_BackClicked()
        {
            int idx = Core.fmain.tabControl1.SelectedIndex;

            if (idx > 0)
            {
                Core.fmain.tabControl1.SelectedIndex = idx - 1;
            }
            GUI_SetBtnState();
        }

        public static void USER_CancelClicked()
        {
            Core.fmain.Close();
        }


        /// <summary>
        /// One-based setting values: the combo box 2 index plus 1, read from 476 or 4601 at init
        /// and updated by USER_SettingsCanged. Both feed the PPO lookup.
        /// </summary>
        private static int I20_PKW;
        private static int I32_AzyklischerKanal;

        /// <summary>
        /// Collects failures across a whole save, including those set directly by I20_SetPxD and
        /// I32_SetPxD.
        /// </summary>
        private static bool SaveSettingsError;
        private static bool MainWindowInitalized;

        /// <summary>
        /// Only combo box 2 is cached here; the error reaction in combo box 3 is read from the
        /// control at save time. For example, picking the second PKW entry gives I20_PKW 2, and the
        /// frame values and info label update at once.
        /// </summary>
        public static void USER_SettingsCanged()
        {
            if (!MainWindowInitalized) return;

            if (isProfiBus)
            {
                I20_PKW = SettingCbx(2).SelectedIndex + 1;
                I20_CalcFrame();
            }
            else if (isProfiNet)
            {
                I32_AzyklischerKanal = SettingCbx(2).SelectedIndex + 1;
                I32_CalcFrame();
            }
        }

        public static string GUI_Ixx_PxDname(MappingObj mo)
        {
            int line = mo.IdxSidx / 1000;
            if (line < 1) return "";

            int index = mo.IdxSidx - (line * 1000);

            return string.Format("{0}[{1}.{2}][#{3}/{4}w]  {5}", mo.Name, line, index, mo.PdSigNo, mo.Words, mo.Type);
        }

        /// <summary>
        /// Compares IdxSidx against all 16 slots of one side, so an object already mapped on a side
        /// is left out of that side's selection tree.
        /// </summary>
        private static bool GUI_Ixx_IsSelectedPxd(MappingObj m, bool isPAD)
        {
            if (isPAD)
            {
                for (int i = 0; i < 16; i++)
                {
                    if (m.IdxSidx == PLC_C3[i].IdxSidx) return true;
                }
            }
            else
            {
                for (int i = 0; i < 16; i++)
                {
                    if (m.IdxSidx == C3_PLC[i].IdxSidx) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shared by the ProfiBus and ProfiNet editors. The delete button text id differs per side,
        /// and the tree is emptied so the caller can fill it.
        /// </summary>
        private static frmMOSEL GUI_I20_CreateMoselDialog(int selindex, int delTextId)
        {
            frmMOSEL dlg = new frmMOSEL(PLC_C3[selindex]);

            dlg.btnOk.Text = Core.DB_GetGuiStr(11);
            dlg.btnCancel.Text = Core.DB_GetGuiStr(10);
            dlg.btnDel.Text = Core.DB_GetGuiStr(delTextId);
            dlg.pictureBox1.Image = GUI_GetFBImage();

            dlg.treeView1.Nodes.Clear();

            return dlg;
        }

        /// <summary>
        /// Selects PAD candidates by the PlcToC3 flag. The group node is added before the I20T20
        /// test, so a caption whose objects all fail that test still appears as an empty group.
        /// </summary>
        private static void GUI_I20_SelectPAD(int selindex)
        {
            frmMOSEL dlg = GUI_I20_CreateMoselDialog(selindex, 20108);

            TreeNode title = new TreeNode("DUMMY");
            MappingObj m;

            // Because title starts as a detached DUMMY node, the first listed row opens a group
            // unless its caption is DUMMY. Later rows open a new node each time the caption
            // changes, so equal captions share a node only while ONAME order keeps them together.
            OleDbDataReader r = Core.DB_GetReader("SELECT * FROM MAPPINGOBJS WHERE PDSIGNO > 0 ORDER BY ONAME");

            while (r.Read())
            {
                m = DB_GetMappingObj(r);

                if (m.PlcToC3 && !GUI_Ixx_IsSelectedPxd(m, true))
                {
                    if (title.Text != m.GetCaption()) title = dlg.treeView1.Nodes.Add(m.GetCaption());

                    if (m.IxxTxx.Contains("I20T20"))
                    {
                        title.Nodes.Add(GUI_Ixx_PxDname(m)).Tag = m;
                    }
                }
            }

            dlg.Text = String.Format("{0} {1} = {2}", Core.DB_GetGuiStr(20107), selindex + 1, GUI_Ixx_PxDname(PLC_C3[selindex]));

            // Any result other than Cancel applies dlg.selObj. An object with IdxSidx below 1
            // clears the chosen slot and every later slot, which keeps mapped slots contiguous
            // from slot 0; a real object replaces only the chosen slot.
            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                if (dlg.selObj.IdxSidx < 1)
                {
                    for (int i = selindex; i < 16; i++)
                    {
                        PLC_C3[i] = dlg.selObj;
                    }
                }
                else PLC_C3[selindex] = dlg.selObj;

                // The frame is recalculated before the list, because the list update reads
                // PadWords to decide whether a blank row is added; the repaint then draws the new
                // width.
                I20_CalcFrame();
                GUI_I20_UpdatePAD();
                Core.fmain.pnlP2.Refresh();
            }
        }

        /// <summary>
        /// PED variant: candidates have PlcToC3 false, and the choice is stored in C3_PLC and shown
        /// on lvP3.
        /// </summary>
        private static void GUI_I20_SelectPED(int selindex)
        {
            frmMOSEL dlg = GUI_I20_CreateMoselDialog(selindex, 20109);

            TreeNode title = new TreeNode("DUMMY");
            MappingObj m;

            OleDbDataReader r = Core.DB_GetReader("SELECT * FROM MAPPINGOBJS WHERE PDSIGNO > 0 ORDER BY ONAME");

            while (r.Read())
            {
                m = DB_GetMappingObj(r);

                if (!m.PlcToC3 && !GUI_Ixx_IsSelectedPxd(m, false))
                {
                    if (title.Text != m.GetCaption()) title = dlg.treeView1.Nodes.Add(m.GetCaption());

                    if (m.IxxTxx.Contains("I20T20"))
                    {
                        title.Nodes.Add(GUI_Ixx_PxDname(m)).Tag = m;
                    }
                }
            }

            dlg.Text = String.Format("{0} {1} = {2}", Core.DB_GetGuiStr(20108), selindex + 1, GUI_Ixx_PxDname(C3_PLC[selindex]));

            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                if (dlg.selObj.IdxSidx < 1)
                {
                    for (int i = selindex; i < 16; i++)
                    {
                        C3_PLC[i] = dlg.selObj;
                    }
                }
                else C3_PLC[selindex] = dlg.selObj;

                I20_CalcFrame();
                GUI_I20_UpdatePED();

                Core.fmain.pnlP3.Refresh();
            }
        }

        /// <summary>
        /// The validation steps end the save at once with the error flag set. After them, each
        /// write runs whether or not an earlier one succeeded, and the flag records any failure.
        /// </summary>
        private static void GUI_I20_Profibus_Save()
        {
            if (!isProfiBus) return;
            if (DCP_RunMode < 1)
            {
                Set_SaveSettingsError();
                GUI_ShowError_NoRunModeSelected();
                return;
            }

            // Exceeding the limit on the PAD side also selects tab index 1 before the message; the
            // PED check shows its message without changing tabs.
            if (PadWords > 16)
            {
                Core.fmain.tabControl1.SelectedIndex = 1;
                Set_SaveSettingsError();
                Core.GUI_ShowConfigurationError(20000);
                return;
            }
            if (PedWords > 16)
            {
                Set_SaveSettingsError();
                Core.GUI_ShowConfigurationError(20001);
                return;
            }

            //save PKW
            if (!I20_SetPkwMode()) Set_SaveSettingsError();

            //save ErrorReaction
            if (!I20_SetErrorReaction()) Set_SaveSettingsError();

            //save PPO
            if (!Core.c3.IPC_WrCFGIntValue(478, PPO)) Set_SaveSettingsError();

            //Save PAD words
            if (!Core.c3.IPC_WrCFGIntValue(529, PadWords)) Set_SaveSettingsError();

            //Save PED words
            if (!Core.c3.IPC_WrCFGIntValue(559, PedWords)) Set_SaveSettingsError();

            //Save PIDs
            for (int fbidx = 1; fbidx <= 16; fbidx++)
            {
                // Fieldbus index fbidx 1 to 16 maps to slot fbidx−1. The argument false writes the
                // PLC_C3 slot at the PAD addresses, and true writes C3_PLC at the PED addresses 30
                // higher.
                if (!I20_SetPxD(false, fbidx, PLC_C3[fbidx - 1])) Set_SaveSettingsError();
                if (!I20_SetPxD(true, fbidx, C3_PLC[fbidx - 1])) Set_SaveSettingsError();
            }
        }

        /// <summary>
        /// Order matters here. The PKW read sets I20_PKW before I20_CalcFrame uses it. Slots are
        /// loaded before DCP_T20_DoDefaultMapping checks whether they are empty. The frame is
        /// computed before the list updates read PadWords and PedWords.
        /// </summary>
        private static bool GUI_InitI20_ProfiBus()
        {
            if (!isProfiBus) return false;

            // SettingLbl and SettingCbx also store their results in SelLBL and SelCBX, which the
            // next lines use.
            SettingLbl(2).Visible = true;
            SelLBL.Text = Core.c3.IPC_DB_DW_getstr(476);

            SettingCbx(2).Visible = true;
            SelCBX.Items.Clear();
            // Two PKW entries from string table 9 at 7521 and 7522; I20_GetPkwMode returns the
            // zero-based index into these.
            for (int i = 1; i <= 2; i++)
            {
                SelCBX.Items.Add(Core.c3.IPC_DB_getstr(9, 7520 + i));
            }

            SelCBX.SelectedIndex = I20_GetPkwMode();

            SettingLbl(3).Visible = true;
            SelLBL.Text = Core.c3.IPC_DB_DW_getstr(477);
            SettingCbx(3).Visible = true;
            SelCBX.Items.Clear();
            // Three error reaction entries, 7501 to 7503, the same list the ProfiNet init uses.
            for (int i = 1; i <= 3; i++)
            {
                SelCBX.Items.Add(Core.c3.IPC_DB_getstr(9, 7500 + i));
            }

            SelCBX.SelectedIndex = I20_GetErrorReaction();


            // Slot k reads fieldbus index k+1; an index with no stored line loads as an empty
            // object.
            for (int fbx = 1; fbx <= 16; fbx++)
            {
                int idxsidx = I20_GetPxD(false, fbx);
                PLC_C3[fbx - 1] = DB_GetMappingObj(idxsidx);

                idxsidx = I20_GetPxD(true, fbx);
                C3_PLC[fbx - 1] = DB_GetMappingObj(idxsidx);
            }

            DCP_T20_DoDefaultMapping();

            I20_CalcFrame();
            GUI_I20_UpdatePAD();
            GUI_I20_UpdatePED();

            GUI_SetBtnState();

            return true;
        }

        /// <summary>
        /// Same sequence as the ProfiBus init, with ProfiNet addresses: the channel at 4601 with
        /// three entries 16211 to 16213, the error reaction at 4602, and whole slots read from
        /// 4630+n and 4670+n.
        /// </summary>
        private static bool GUI_InitI32_ProfiNET()
        {
            if (!isProfiNet) return false;

            SettingLbl(2).Visible = true;
            SelLBL.Text = Core.c3.IPC_DB_DW_getstr(4601);
            SettingCbx(2).Visible = true;
            SelCBX.Items.Clear();
            for (int i = 1; i <= 3; i++)
            {
                SelCBX.Items.Add(Core.c3.IPC_DB_getstr(9, 16210 + i));
            }
            SelCBX.SelectedIndex = I32_GetAzyklischerKanal();

            SettingLbl(3).Visible = true;
            SelLBL.Text = Core.c3.IPC_DB_DW_getstr(4602);
            SettingCbx(3).Visible = true;
            SelCBX.Items.Clear();
            for (int i = 1; i <= 3; i++)
            {
                SelCBX.Items.Add(Core.c3.IPC_DB_getstr(9, 7500 + i));
            }
            SelCBX.SelectedIndex = I32_GetErrorReaction();

            //load pid and set objects
            for (int fbx = 1; fbx <= 16; fbx++)
            {
                int idxsidx = I32_GetPxD(false, fbx);
                PLC_C3[fbx - 1] = DB_GetMappingObj(idxsidx);

                idxsidx = I32_GetPxD(true, fbx);
                C3_PLC[fbx - 1] = DB_GetMappingObj(idxsidx);
            }

            // The default mapping is still gated on isDCP and txx 20, not on the bus.
            DCP_T20_DoDefaultMapping();

            I32_CalcFrame();
            GUI_I32_UpdatePAD();
            GUI_I32_UpdatePED();

            GUI_SetBtnState();

            return true;
        }

        /// <summary>
        /// Fills the dialog tree with objects of the right direction, as decided by CheckPADorPED,
        /// that are not yet mapped on that side, grouped under caption nodes. With
        /// DeviceFilterEnabled, an object must also carry I20T20 in IxxTxx. That test runs before a
        /// group is opened, so this version adds no empty groups.
        /// </summary>
        private static void GUI_I20I32_CreateMappingList_ALL(frmMOSEL dlg, bool isPAD)
        {
            TreeNode title = new TreeNode("DUMMY");
            MappingObj m;

            OleDbDataReader r = Core.DB_GetReader("SELECT * FROM MAPPINGOBJS WHERE PDSIGNO > 0 ORDER BY ONAME");
            if (r == null) return;   // database not open: the tree stays empty

            if (DeviceFilterEnabled)
                while (r.Read())
                {
                    m = DB_GetMappingObj(r);

                    if (m.IxxTxx.Contains("I20T20") && m.CheckPADorPED(isPAD) && !GUI_Ixx_IsSelectedPxd(m, isPAD))
                    {
                        if (title.Text != m.GetCaption()) title = dlg.treeView1.Nodes.Add(m.GetCaption());

                        title.Nodes.Add(GUI_Ixx_PxDname(m)).Tag = m;
                    }
                }
            else
                while (r.Read())
                {
                    m = DB_GetMappingObj(r);

                    if (m.CheckPADorPED(isPAD) && !GUI_Ixx_IsSelectedPxd(m, isPAD))
                    {
                        if (title.Text != m.GetCaption()) title = dlg.treeView1.Nodes.Add(m.GetCaption());

                        title.Nodes.Add(GUI_Ixx_PxDname(m)).Tag = m;
                    }
                }
            // Both loops end here, so the reader is closed whichever filter ran.
            r.Close();
        }

        /// <summary>
        /// One editor for both directions: isPAD picks the array, the text ids, and the list and
        /// panel to refresh. For example, PED slot index 4 gets a title made of GUI string 20117,
        /// the number 5 and the current object's name.
        /// </summary>
        private static void GUI_I20_SelectPxD(int selindex, bool isPAD)
        {
            int delTextId, titleTextId;
            MappingObj curMo;

            if (isPAD)
            {
                delTextId = 20108;
                titleTextId = 20107;
                curMo = PLC_C3[selindex];
            }
            else
            {
                delTextId = 20118;
                titleTextId = 20117;
                curMo = C3_PLC[selindex];
            }

            frmMOSEL dlg = GUI_I20_CreateMoselDialog(selindex, delTextId);

            GUI_I20I32_CreateMappingList_ALL(dlg, isPAD);

            dlg.Text = String.Format("{0} {1} = {2}", Core.DB_GetGuiStr(titleTextId), selindex + 1, GUI_Ixx_PxDname(curMo));

            // An empty choice (IdxSidx below 1) clears from the chosen slot to slot 15, so no
            // mapped slot follows an empty one; otherwise only the chosen slot changes. The frame
            // is recalculated before the list so the blank-row logic sees the new word count.
            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                if (isPAD)
                {
                    if (dlg.selObj.IdxSidx < 1)
                    {
                        for (int i = selindex; i < 16; i++)
                        {
                            PLC_C3[i] = dlg.selObj;
                        }
                    }
                    else PLC_C3[selindex] = dlg.selObj;

                    I20_CalcFrame();
                    GUI_I20_UpdatePAD();
                    Core.fmain.pnlP2.Refresh();
                }
                else
                {
                    if (dlg.selObj.IdxSidx < 1)
                    {
                        for (int i = selindex; i < 16; i++)
                        {
                            C3_PLC[i] = dlg.selObj;
                        }
                    }
                    else C3_PLC[selindex] = dlg.selObj;

                    I20_CalcFrame();
                    GUI_I20_UpdatePED();

                    Core.fmain.pnlP3.Refresh();
                }
            }
        }

        /// <summary>
        /// Rebuilds lvP2 from slot 0 and stops at the first empty slot. A blank row with GUI string
        /// 20109 is added there unless it is the last slot or 16 or more words are in use. For
        /// example, 3 mapped slots using 6 words give rows PAD 1 to PAD 3 plus one blank row.
        /// </summary>
        private static void GUI_I20_UpdatePAD()
        {
            Core.fmain.lvP2.Items.Clear();
            Core.fmain.lvP2.Columns[0].Text = Core.DB_GetGuiStr(20100);
            Core.fmain.lvP2.Columns[0].TextAlign = HorizontalAlignment.Right;
            // The column widths split the list width one fifth to four fifths.
            Core.fmain.lvP2.Columns[0].Width = Core.fmain.lvP2.Width / 5;

            Core.fmain.lvP2.Columns[1].Text = Core.DB_GetGuiStr(20101);
            Core.fmain.lvP2.Columns[1].TextAlign = HorizontalAlignment.Left;
            Core.fmain.lvP2.Columns[1].Width = Core.fmain.lvP2.Width - Core.fmain.lvP2.Columns[0].Width;

            ListViewItem li;
            MappingObj m;

            for (int i = 1; i <= 16; i++)
            {
                m = PLC_C3[i - 1];
                if (m.IdxSidx > 0)
                {
                    li = Core.fmain.lvP2.Items.Add(String.Format("PAD {0}", i));
                    li.SubItems.Add(GUI_Ixx_PxDname(m));
                    if (m.IsDefault) li.BackColor = Color.Yellow;
                }
                else
                {
                    if ((i >= 16) || (PadWords >= 16)) break;

                    li = Core.fmain.lvP2.Items.Add("");
                    li.SubItems.Add(Core.DB_GetGuiStr(20109));
                    break;
                }
            }

            // Exceeding 16 words selects tab index 1 and shows error 20000 here, as well as on
            // save.
            if (PadWords > 16)
            {
                Core.fmain.tabControl1.SelectedIndex = 1;
                Core.GUI_ShowConfigurationError(20000);
            }
        }

        /// <summary>
        /// PED version on lvP3, with blank-row text 20119 and error 20001 but no tab switch.
        /// </summary>
        private static void GUI_I20_UpdatePED()
        {
            Core.fmain.lvP3.Items.Clear();
            Core.fmain.lvP3.Columns[0].Text = Core.DB_GetGuiStr(20110);
            Core.fmain.lvP3.Columns[0].TextAlign = HorizontalAlignment.Right;
            Core.fmain.lvP3.Columns[0].Width = Core.fmain.lvP3.Width / 5;

            Core.fmain.lvP3.Columns[1].Text = Core.DB_GetGuiStr(20111);
            Core.fmain.lvP3.Columns[1].TextAlign = HorizontalAlignment.Left;
            Core.fmain.lvP3.Columns[1].Width = Core.fmain.lvP3.Width - Core.fmain.lvP3.Columns[0].Width;

            ListViewItem li;
            MappingObj m;

            for (int i = 1; i <= 16; i++)
            {
                m = C3_PLC[i - 1];
                if (m.IdxSidx > 0)
                {
                    li = Core.fmain.lvP3.Items.Add(String.Format("PED {0}", i));
                    li.SubItems.Add(GUI_Ixx_PxDname(m));
                    if (m.IsDefault) li.BackColor = Color.Yellow;
                }
                else
                {
                    if ((i >= 16) || (PedWords >= 16)) break;

                    li = Core.fmain.lvP3.Items.Add("");
                    li.SubItems.Add(Core.DB_GetGuiStr(20119));
                    break;
                }
            }

            if (PedWords > 16) Core.GUI_ShowConfigurationError(20001);
        }

        // Decode CIPos by fbidx as format: Line.AxisIndex => 3001
        // Line = 3, AxisIndex = 1
        private static int I20_GetPxD(bool ped, int n)
        {
            // Fieldbus indexes 1 to 8 start at 501 to 508, and 9 to 16 at 4501 to 4508; PED adds
            // 30. The line number sits at start and the index 10 above it; for example, n = 10 for
            // PED gives 4532 and 4542.
            int start = 500 + n;
            if (n > 8)
            {
                start = 4500 + (n - 8);
            }
            if (ped) start += 30;

            int retval = 0;
            int value = 0;

            Core.c3.IPC_RdCFGIntValue(start, ref value, 0);
            if (value > 0)
            {
                retval = value * 1000;
                start += 10;
                Core.c3.IPC_RdCFGIntValue(start, ref value, -1);
                if (value >= 0) retval += value;
            }

            return retval;
        }

        // Encode ciposition by fbidx in format Line.AxisIndex => 3001
        // Line = 3, AxisIndex = 1
        private static bool I20_SetPxD(bool ped, int n, MappingObj m)
        {
            int start = 500 + n;
            if (n > 8)
            {
                start = 4500 + (n - 8);
            }
            if (ped) start += 30;

            int line = m.IdxSidx / 1000;
            int index = m.IdxSidx - (line * 1000);

            // Only the line write decides the return value; failed index or signal writes set the
            // save error directly.
            if (Core.c3.IPC_WrCFGIntValue(start, line))
            {
                start += 10;
                if (!Core.c3.IPC_WrCFGIntValue(start, index)) Set_SaveSettingsError();
                start += 10;
                if (!Core.c3.IPC_WrCFGIntValue(start, m.PdSigNo)) Set_SaveSettingsError();
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads 476 into the shared I20_PKW with default 1, raises values below 1 to 1, and
        /// returns the zero-based combo index, so a stored 2 selects the second entry.
        /// </summary>
        private static int I20_GetPkwMode()
        {
            Core.c3.IPC_RdCFGIntValue(476, ref I20_PKW, 1);
            if (I20_PKW < 1) I20_PKW = 1;

            return (I20_PKW - 1);
        }

        private static bool I20_SetPkwMode()
        {
            return Core.c3.IPC_WrCFGIntValue(476, I20_PKW);
        }

        /// <summary>
        /// Stored reactions 1 to 3 map to combo indexes 0 to 2; a value below 1 becomes 2 and so
        /// gives index 1.
        /// </summary>
        private static int I20_GetErrorReaction()
        {
            int reaction = 0;
            Core.c3.IPC_RdCFGIntValue(477, ref reaction, 1);
            if (reaction < 1) reaction = 2; //set to FaultStop

            return (reaction - 1);
        }

        /// <summary>
        /// Stores combo box 3's current index plus 1, the reverse of I20_GetErrorReaction.
        /// </summary>
        private static bool I20_SetErrorReaction()
        {
            return Core.c3.IPC_WrCFGIntValue(477, SettingCbx(3).SelectedIndex + 1);
        }

        /// <summary>
        /// Sums Words over all 16 slots of each side, then derives PPO from the larger side and the
        /// PKW mode. The label text comes from string table 9 at 7600 plus PPO. For example, PAD 4
        /// and PED 6 words with PKW 2 give pzd 6, PPO 2 and string 7602.
        /// </summary>
        private static void I20_CalcFrame()
        {
            PadWords = 0;
            PedWords = 0;

            for (int i = 0; i < 16; i++)
            {
                PadWords += PLC_C3[i].Words;
                PedWords += C3_PLC[i].Words;
            }

            PPO = I20_PPO_Calc(PadWords, PedWords, I20_PKW);
            Core.fmain.lblINFO.Text = String.Format("{0} PAD {1}w  PED {2}w", Core.c3.IPC_DB_getstr(9, 7600 + PPO), PadWords, PedWords);
        }

        /// <summary>
        /// Words left under the 16-word limit; negative when a side is over it.
        /// </summary>
        private static int I20_PAD_FreeWords { get { return 16 - PadWords; } }

        private static int I20_PED_FreeWords { get { return 16 - PedWords; } }

        /// <summary>
        /// Picks one of three fixed tables by PKW: 1 (also used for values below 1), 2, or any
        /// higher value. It then looks up the larger of the two word counts. Counts outside 2 to
        /// 16, including 0, 1 and anything above 16, fall to each table's default, which equals
        /// that table's entry for 2. Example: PAD 5, PED 3 and PKW 1 give pzd 5 and return 7.
        /// </summary>
        private static int I20_PPO_Calc(int sizePAD, int sizePED, int PKW)
        {
            int pzd;
            if (sizePAD > sizePED) pzd = sizePAD;
            else pzd = sizePED;

            if (PKW < 1) PKW = 1;

            if (PKW == 1)
            {
                switch (pzd)
                {
                    case 2:
                        return 3;
                    case 3:
                        return 5;
                    case 4:
                        return 6;
                    case 5:
                        return 7;
                    case 6:
                        return 4;
                    case 7:
                        return 8;
                    case 8:
                        return 9;
                    case 9:
                        return 38;
                    case 10:
                        return 39;
                    case 11:
                        return 40;
                    case 12:
                        return 41;
                    case 13:
                        return 42;
                    case 14:
                        return 43;
                    case 15:
                        return 44;
                    case 16:
                        return 45;
                    default:
                        return 3;
                }
            }
            else if (PKW == 2)
            {
                switch (pzd)
                {
                    case 2:
                        return 1;
                    case 3:
                        return 10;
                    case 4:
                        return 11;
                    case 5:
                        return 12;
                    case 6:
                        return 2;
                    case 7:
                        return 13;
                    case 8:
                        return 14;
                    case 9:
                        return 30;
                    case 10:
                        return 31;
                    case 11:
                        return 32;
                    case 12:
                        return 33;
                    case 13:
                        return 34;
                    case 14:
                        return 35;
                    case 15:
                        return 36;
                    case 16:
                        return 37;
                    default:
                        return 1;
                }
            }
            // Reached for PKW 3 or higher. I32_CalcFrame passes the channel value 1 to 3, so its
            // third channel entry uses this table.
            switch (pzd)
            {
                case 2:
                    return 15;
                case 3:
                    return 16;
                case 4:
                    return 17;
                case 5:
                    return 18;
                case 6:
                    return 19;
                case 7:
                    return 20;
                case 8:
                    return 21;
                case 9:
                    return 22;
                case 10:
                    return 23;
                case 11:
                    return 24;
                case 12:
                    return 25;
                case 13:
                    return 26;
                case 14:
                    return 27;
                case 15:
                    return 28;
                case 16:
                    return 29;
                default:
                    return 15;
            }
        }

        /// <summary>
        /// Reads 4601 with default 1, raises values below 1 to 1, and returns the zero-based combo
        /// index for the three channel entries.
        /// </summary>
        private static int I32_GetAzyklischerKanal()
        {
            I32_AzyklischerKanal = 0;
            Core.c3.IPC_RdCFGIntValue(4601, ref I32_AzyklischerKanal, 1);
            if (I32_AzyklischerKanal < 1) I32_AzyklischerKanal = 1;

            return (I32_AzyklischerKanal - 1);
        }

        private static bool I32_SetAzyklischerKanal()
        {
            return Core.c3.IPC_WrCFGIntValue(4601, I32_AzyklischerKanal);
        }

        /// <summary>
        /// Same mapping as I20_GetErrorReaction, read from 4602.
        /// </summary>
        private static int I32_GetErrorReaction()
        {
            int reaction = 0;
            Core.c3.IPC_RdCFGIntValue(4602, ref reaction, 1);
            if (reaction < 1) reaction = 2; //set to FaultStop

            return (reaction - 1);
        }

        private static bool I32_SetErrorReaction()
        {
            return Core.c3.IPC_WrCFGIntValue(4602, SettingCbx(3).SelectedIndex + 1);
        }

        /// <summary>
        /// Unlike the ProfiBus layout, the whole IdxSidx is stored in one value: PAD slot n at
        /// 4630+n and PED at 4670+n, so n = 16 reads 4646 or 4686. A failed read leaves the default
        /// 0, an empty slot.
        /// </summary>
        private static int I32_GetPxD(bool ped, int n)
        {
            int start = 4630 + n;
            if (ped) start += 40;

            int retval = 0;

            Core.c3.IPC_RdCFGIntValue(start, ref retval, 0);

            return retval;
        }

        private static bool I32_SetPxD(bool ped, int n, MappingObj m)
        {
            // Writes the IdxSidx itself, which I32_GetPxD reads back unchanged; for example, PED
            // slot 3 with IdxSidx 3007 writes 3007 to 4673.
            int start = 4630 + n;
            if (ped) start += 40;

            // The signal number goes 20 above the slot, at 4651..4666 or 4691..4706. That matches
            // the ranges cleared in GUI_ResetFBSettings. Only the first write decides the result; a
            // failed signal write sets the save error.
            if (Core.c3.IPC_WrCFGIntValue(start, m.IdxSidx))
            {
                start += 20;
                if (!Core.c3.IPC_WrCFGIntValue(start, m.PdSigNo)) Set_SaveSettingsError();
            }
            else
            {
                return false;
            }

            return true;
        }

        #region DCP

        /// <summary>
        /// Shows error 20999 with two error strings from the database; used both on save and when
        /// defaults can't be loaded.
        /// </summary>
        private static void GUI_ShowError_NoRunModeSelected()
        {
            Core.GUI_ShowError(20999, Core.DB_GetErrorStr(20999), Core.DB_GetErrorStr(20998));
        }

        /// <summary>
        /// Acts only for DCP codes with txx 20 and a run mode of 1 or more. If either side already
        /// has slot 0 mapped, it only marks the first PADno and PEDno slots as defaults. Otherwise
        /// it loads those slots from the ';'-separated IdxSidx lists of the matching DCPT20Default
        /// row. For example, a PAD column of 3001;3002 with PADno 2 fills slots 0 and 1 with those
        /// objects, flagged as defaults.
        /// </summary>
        private static void DCP_T20_DoDefaultMapping()
        {
            if (!isDCP) return; //only relevant in DCP
            if (txx != 20) return; //only relevant in DCP T20

            if (DCP_RunMode < 1)
            {
                GUI_ShowError_NoRunModeSelected();
                return;
            }

            // At most one row is used, the first one matching this bus and run mode. With no row,
            // padDefaults and pedDefaults stay -1 and both loops below do nothing.
            OleDbDataReader r = Core.DB_GetReader(String.Format("SELECT * FROM DCPT20Default WHERE IxxTxx = 'I{0}T{1}' and DCPrunMode = {2}", ixx, txx, DCP_RunMode));

            string[] pad = null;
            string[] ped = null;
            int padDefaults = -1;
            int pedDefaults = -1;

            if (r.Read())
            {
                pad = r["PAD"].ToString().Split(';');
                ped = r["PED"].ToString().Split(';');

                padDefaults = (int)r["PADno"];
                pedDefaults = (int)r["PEDno"];
            }

            // The reader is released before the loops; each DB_GetMappingObj_DEFAULT call opens
            // its own reader through DB_GetMappingObj.
            r.Dispose();


            // Existing mappings are kept and only get the default flag. Their list rows turn
            // yellow and double-click editing is blocked for them.
            if (!PAD_PED_isEmpty)
            {
                for (int i = 0; i < padDefaults; i++)
                {
                    PLC_C3[i].SetAsDefault();
                }

                for (int i = 0; i < pedDefaults; i++)
                {
                    C3_PLC[i].SetAsDefault();
                }
                return;
            }

            for (int i = 0; i < padDefaults; i++)
            {
                PLC_C3[i] = DB_GetMappingObj_DEFAULT(Int32.Parse(pad[i]));
            }

            for (int i = 0; i < pedDefaults; i++)
            {
                C3_PLC[i] = DB_GetMappingObj_DEFAULT(Int32.Parse(ped[i]));
            }
        }

        /// <summary>
        /// Checks only slot 0 of each side, relying on mapped slots starting at slot 0. One mapped
        /// side is enough to make the result false.
        /// </summary>
        public static bool PAD_PED_isEmpty
        {
            get
            {
                if (PLC_C3[0].IdxSidx > 0) return false;
                if (C3_PLC[0].IdxSidx > 0) return false;

                return true;
            }
        }

        #endregion

        /// <summary>
        /// Sums words like I20_CalcFrame but passes the channel value as the PKW argument. The
        /// label shows the channel string 16210 plus the channel, the larger word count and the PPO
        /// number. For example, PAD 3 and PED 5 words with channel 2 give 5 words and PPO 12.
        /// </summary>
        private static void I32_CalcFrame()
        {
            PadWords = 0;
            PedWords = 0;

            for (int i = 0; i < 16; i++)
            {
                PadWords += PLC_C3[i].Words;
                PedWords += C3_PLC[i].Words;
            }

            PPO = I20_PPO_Calc(PadWords, PedWords, I32_AzyklischerKanal);


            int maxWords;

            maxWords = PadWords;
            if (PedWords > PadWords) maxWords = PedWords;

            Core.fmain.lblINFO.Text = String.Format("{0} I/O {1} Worte (PPO{2})", Core.c3.IPC_DB_getstr(9, 16210 + I32_AzyklischerKanal), maxWords, PPO);
        }


        /// <summary>
        /// Builds the list the same way as GUI_I20_UpdatePAD, but without the over-limit message;
        /// that limit is checked when saving.
        /// </summary>
        private static void GUI_I32_UpdatePAD()
        {
            Core.fmain.lvP2.Items.Clear();
            Core.fmain.lvP2.Columns[0].Text = Core.DB_GetGuiStr(20100);
            Core.fmain.lvP2.Columns[0].TextAlign = HorizontalAlignment.Right;
            Core.fmain.lvP2.Columns[0].Width = Core.fmain.lvP2.Width / 5;

            Core.fmain.lvP2.Columns[1].Text = Core.DB_GetGuiStr(20101);
            Core.fmain.lvP2.Columns[1].TextAlign = HorizontalAlignment.Left;
            Core.fmain.lvP2.Columns[1].Width = Core.fmain.lvP2.Width - Core.fmain.lvP2.Columns[0].Width;

            ListViewItem li;
            MappingObj m;

            for (int i = 1; i <= 16; i++)
            {
                m = PLC_C3[i - 1];
                if (m.IdxSidx > 0)
                {
                    li = Core.fmain.lvP2.Items.Add(String.Format("PAD {0}", i));
                    li.SubItems.Add(GUI_Ixx_PxDname(m));
                    if (m.IsDefault) li.BackColor = Color.Yellow;
                }
                else
                {
                    if ((i >= 16) || (PadWords >= 16)) break;

                    li = Core.fmain.lvP2.Items.Add("");
                    li.SubItems.Add(Core.DB_GetGuiStr(20109));

                    break;
                }
            }
        }

        /// <summary>
        /// PED counterpart on lvP3, likewise without a limit message.
        /// </summary>
        private static void GUI_I32_UpdatePED()
        {
            Core.fmain.lvP3.Items.Clear();
            Core.fmain.lvP3.Columns[0].Text = Core.DB_GetGuiStr(20110);
            Core.fmain.lvP3.Columns[0].TextAlign = HorizontalAlignment.Right;
            Core.fmain.lvP3.Columns[0].Width = Core.fmain.lvP3.Width / 5;

            Core.fmain.lvP3.Columns[1].Text = Core.DB_GetGuiStr(20111);
            Core.fmain.lvP3.Columns[1].TextAlign = HorizontalAlignment.Left;
            Core.fmain.lvP3.Columns[1].Width = Core.fmain.lvP3.Width - Core.fmain.lvP3.Columns[0].Width;

            ListViewItem li;
            MappingObj m;

            for (int i = 1; i <= 16; i++)
            {
                m = C3_PLC[i - 1];
                if (m.IdxSidx > 0)
                {
                    li = Core.fmain.lvP3.Items.Add(String.Format("PED {0}", i));
                    li.SubItems.Add(GUI_Ixx_PxDname(m));
                    if (m.IsDefault) li.BackColor = Color.Yellow;
                }
                else
                {
                    if ((i >= 16) || (PedWords >= 16)) break;

                    li = Core.fmain.lvP3.Items.Add("");
                    li.SubItems.Add(Core.DB_GetGuiStr(20119));

                    break;
                }
            }
        }

        /// <summary>
        /// Same editor as GUI_I20_SelectPxD, except that frame calculation and list rebuilding use
        /// the ProfiNet versions; the tree still comes from GUI_I20I32_CreateMappingList_ALL.
        /// </summary>
        private static void GUI_I32_SelectPxD(int selindex, bool isPAD)
        {
            int delTextId, titleTextId;
            MappingObj curMo;

            if (isPAD)
            {
                delTextId = 20108;
                titleTextId = 20107;
                curMo = PLC_C3[selindex];
            }
            else
            {
                delTextId = 20118;
                titleTextId = 20117;
                curMo = C3_PLC[selindex];
            }

            frmMOSEL dlg = GUI_I20_CreateMoselDialog(selindex, delTextId);

            GUI_I20I32_CreateMappingList_ALL(dlg, isPAD);

            dlg.Text = String.Format("{0} {1} = {2}", Core.DB_GetGuiStr(titleTextId), selindex + 1, GUI_Ixx_PxDname(curMo));

            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                if (isPAD)
                {
                    if (dlg.selObj.IdxSidx < 1)
                    {
                        for (int i = selindex; i < 16; i++)
                        {
                            PLC_C3[i] = dlg.selObj;
                        }
                    }
                    else PLC_C3[selindex] = dlg.selObj;

                    I32_CalcFrame();
                    GUI_I32_UpdatePAD();
                    Core.fmain.pnlP2.Refresh();
                }
                else
                {
                    if (dlg.selObj.IdxSidx < 1)
                    {
                        for (int i = selindex; i < 16; i++)
                        {
                            C3_PLC[i] = dlg.selObj;
                        }
                    }
                    else C3_PLC[selindex] = dlg.selObj;

                    I32_CalcFrame();
                    GUI_I32_UpdatePED();
                    Core.fmain.pnlP3.Refresh();
                }
            }
        }

        /// <summary>
        /// Same validation as the ProfiBus save. It then writes the channel, the error reaction, 0
        /// at 4600, PPO at 4603, the word counts at 4630 and 4670, and every slot through
        /// I32_SetPxD.
        /// </summary>
        private static void GUI_I32_ProfiNet_Save()
        {
            if (!isProfiNet) return;
            if (DCP_RunMode < 1)
            {
                Set_SaveSettingsError();
                GUI_ShowError_NoRunModeSelected();
                return;
            }

            if (PadWords > 16) 
            {
                Core.fmain.tabControl1.SelectedIndex = 1;
                Set_SaveSettingsError(); 
                Core.GUI_ShowConfigurationError(20000);
                return;
            }
            if (PedWords > 16) 
            { 
                Set_SaveSettingsError(); 
                Core.GUI_ShowConfigurationError(20001);
                return;
            }

            //save acyclic channel
            if (!I32_SetAzyklischerKanal()) Set_SaveSettingsError();

            //save ErrorReaction
            if (!I32_SetErrorReaction()) Set_SaveSettingsError();

            if (!Core.c3.IPC_WrCFGIntValue(4600, 0)) Set_SaveSettingsError();

            //GSD = PPO
            if (!Core.c3.IPC_WrCFGIntValue(4603, PPO)) Set_SaveSettingsError();

            //Save PAD words
            if (!Core.c3.IPC_WrCFGIntValue(4630, PadWords)) Set_SaveSettingsError();

            //Save PED words
            if (!Core.c3.IPC_WrCFGIntValue(4670, PedWords)) Set_SaveSettingsError();

            //Save PIDs
            for (int fbidx = 1; fbidx <= 16; fbidx++)
            {
                if (!I32_SetPxD(false, fbidx, PLC_C3[fbidx - 1])) Set_SaveSettingsError();
                if (!I32_SetPxD(true, fbidx, C3_PLC[fbidx - 1])) Set_SaveSettingsError();
            }

        }
    }
}
