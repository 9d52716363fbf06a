/*
 * Keeps a local copy of numbered integer registers from the C3 manager, reached through Core.c3,
 * and checks whether the device passes as a DCP unit. The usual order is: IsValidDcpDevice parses
 * configuration string 10, GetDataFromC3Mgr fills the IntRoom dictionary and the receipt table and
 * sets both run-mode fields, then callers edit through SetIroom and newRunMode. After that,
 * ConfigIsValid checks the pending values and SetDatatoC3Mgr writes them back. Registers that
 * Is3NK selects are stored as integer thousandths and converted only at the string boundary. Check
 * results are reported through the public ConfigValid fields rather than by exceptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C3_Communication;


namespace RalmeTec
{


    public class DCP_ConfigData
    {
        int fxx;
        int ixx;
        int txx;
        int mxx;
        /// <summary>
        /// Maps register number to its stored integer. Iroom reports a missing key as -1, so the
        /// range and type checks see -1 for a register that was never fetched or set.
        /// </summary>
        Dictionary<int, int> IntRoom = new Dictionary<int, int>();
        /// <summary>
        /// Holds configuration string 10 with every space removed; the fixed Substring offsets in
        /// IsValidDcpDevice and C3_GetPower count from this stripped form.
        /// </summary>
        public string C3ConfigTypeS10 { get; set; } // C3-Generation Dependent
        string _DCPCode;
        public bool DebugForceMode = false;	// 1.0.0.6

        /// <summary>
        /// Reset empty at construction, then read and written together with the registers in
        /// GetDataFromC3Mgr and SetDatatoC3Mgr.
        /// </summary>
        cReceiptTable retab;
        //
        public int ConfigValidError;
        /// <summary>
        /// Set by each validation step before it can fail, so after a failed ConfigIsValid it names
        /// the page that owns the failing value: 0 run mode, 1 analog inputs, 2 brake resistor, 5
        /// the 3850 group.
        /// </summary>
        public int ConfigValidPageID;
        /// <summary>
        /// Reads 0 before IsValidDcpDevice finishes, 2 when register 2999 does not start with
        /// "DCP", and 1 otherwise; 1 does not mean the device passed.
        /// </summary>
        public int ValidDcpErrorCode;
        //
        // to edit the register content, use SetIroom (IntRoomNo , Value ...)
        // to write the register and the settings to the C3 Manager, use SetDatatoC3Mgr ()
        //
        // All Settings are clear after instance the class, to retrieve the configuration from the C3Manager,
        // call GetDataFromC3Mgr ()
        //

        public DCP_ConfigData()
        {
            retab = new cReceiptTable();
            retab.ResetTable();
            _DCPCode = "";
            // Minus one marks that no run mode has been loaded; ConfigIsValid rejects any
            // newRunMode below 1 with error 10001.
            oldRunMode = -1;
            newRunMode = -1;
        }
        //
        public int Txx { get { return txx; } }
        public int Ixx { get { return ixx; } }
        public int Fxx { get { return fxx; } }
        //
        public bool HasFieldBus { get { return ixx >= 20; } }
        public string DCPCode { get { return _DCPCode; } }
        public cReceiptTable ReceiptTable { get { return retab; } }
        //
        #region validate as DCP-Device
        public bool IsValidDcpDevice()
        {
            ValidDcpErrorCode = 0;
            //
            DebugForceMode = Core.INI_RdBool("DEBUG", "FORCEDCP", false);
            //
            bool valid = true;
            // If the string is shorter than the offsets below need, Substring throws and the catch
            // marks the device invalid.
            C3ConfigTypeS10 = Core.c3.IPC_RdCFGStrValue(10).Replace(" ", "");
            if (C3ConfigTypeS10.StartsWith("C3F")) valid = false;
            if (C3ConfigTypeS10.StartsWith("C3M")) valid = false;
            //
            fxx = 0;
            ixx = 0;
            txx = 0;
            mxx = 0;
            try
            {
                // Each field is two characters at a fixed position: 9, 12, 15 and 18. The
                // characters in between are skipped, so the stripped string needs at least 20
                // characters.
                fxx = int.Parse(C3ConfigTypeS10.Substring(9, 2));
                ixx = int.Parse(C3ConfigTypeS10.Substring(12, 2));
                txx = int.Parse(C3ConfigTypeS10.Substring(15, 2));
                mxx = int.Parse(C3ConfigTypeS10.Substring(18, 2));
            }
            catch
            {
                valid = false;
            }
            //
            if (fxx != 10) valid = false;
            if ((ixx != 10) && (ixx != 11) && (ixx != 20) && (ixx != 32)) valid = false;
            if (mxx != 21) valid = false;
            // The FORCEDCP flag from the DEBUG section skips only the txx check; fxx, ixx, mxx and
            // register 2999 are still checked.
            if (!DebugForceMode)	// 1.0.0.6
                if ((txx != 20) && (txx != 70)) valid = false;
            //
            string Cfg2999 = "";
            Core.c3.IPC_RdCFGMsrValue(2999, ref Cfg2999, "");	//	2.0.0.0	DCP_TYPE
            // Register 2999 decides first: a non-DCP code returns false with code 2, whatever the
            // checks above found.
            if (!Cfg2999.StartsWith("DCP"))
            {
                ValidDcpErrorCode = 2;
                return false;
            }
            ValidDcpErrorCode = 1;
            return valid;
        }

        /// <summary>
        /// Throws if C3ConfigTypeS10 is still null, meaning IsValidDcpDevice has not run, or if it
        /// has fewer than six characters.
        /// </summary>
        public string C3_GetPower { get { return this.C3ConfigTypeS10.Substring(0, 6); } }

        #endregion
        public string IroomStr(int iroom)
        {
            // Scaled registers are shown with three decimals in the current culture, for example
            // 1500 shows as 1.500; a missing scaled register shows -0.001.
            if (Is3NK(iroom))
                return Int2DblDec3(Iroom(iroom)).ToString("F3");
            return Iroom(iroom).ToString();
        }
        public int Iroom(int iroom)
        {
            if (!IntRoom.ContainsKey(iroom)) return -1;
            return IntRoom[iroom];
        }
        //
        public bool SetIroom(int iroom, string newvalue)
        {
            bool success = false;
            try
            {
                int intValue;
                if (Is3NK(iroom))
                    intValue = Dec3Dbl2Int(newvalue);
                else
                    intValue = int.Parse(newvalue);
                this.SetIroom(iroom, intValue);
                success = true;
            }
            catch
            {
            }
            return success;

        }
        public void SetIroom(int iroom, int newvalue)
        {
            // Inserts the register or overwrites it, so setting it twice keeps the last value.
            if (!IntRoom.ContainsKey(iroom))
                IntRoom.Add(iroom, newvalue);
            else
                IntRoom[iroom] = newvalue;
        }
        //
        public void RdIntValueFromC3MGR(int iroom, ref bool success)
        {
            // If the read fails, value stays 0 and is still stored, but success is cleared.
            // Dictionary.Add throws on a key that is already present, so a second fetch on the
            // same instance fails on the first register.
            int value = 0;
            if (!Core.c3.IPC_RdCFGIntValue(iroom, ref value, 0))
                success = false;
            IntRoom.Add(iroom, value);
        }
        //
        public void WrIntValuetoC3MGR(int iroom, ref bool success)
        {
            // Registers absent from IntRoom are skipped silently and do not clear success.
            if (IntRoom.ContainsKey(iroom))
            {
                int value = IntRoom[iroom];
                if (!Core.c3.IPC_WrCFGIntValue(iroom, value))
                    success = false;
            }
        }
        //
        public bool Is3NK(int iroom)
        {
            // These four exclusions must come before the 3851..3864 range below, which would
            // otherwise accept them; for example 3857 is scaled but 3856 is not.
            if (iroom == 3856) return false;
            if (iroom == 3858) return false;
            if (iroom == 3861) return false;
            if (iroom == 3863) return false;
            //
            if (iroom == 3801) return true;
            if (iroom == 3802) return true;
            //
            if (iroom > 3810 && iroom < 3815) return true;
            if (iroom > 3820 && iroom < 3825) return true;
            if (iroom > 3830 && iroom < 3835) return true;
            if (iroom > 3805 && iroom < 3810) return true;
            //
            if (iroom >= 440 && iroom <= 443) return true;
            if (iroom > 3850 && iroom <= 3864) return true;
            //
            if (iroom == 3872) return true;
            //
            return false;
        }
        public bool GetDataFromC3Mgr()
        {
            // Each read failure clears this flag but the fetch continues, so every listed register
            // is still inserted.
            bool FetchIsValid = true;
            //
            Core.c3.IPC_OPT_DisableCyclicCommunication();
            //
            RdIntValueFromC3MGR(90, ref FetchIsValid);
            //
            for (int i = 210; i <= 212; i++)
                RdIntValueFromC3MGR(i, ref FetchIsValid);
            //
            for (int i = 440; i <= 443; i++)
                RdIntValueFromC3MGR(i, ref FetchIsValid);
            //
            RdIntValueFromC3MGR(2020, ref FetchIsValid);
            //
            for (int i = 3800; i <= 3802; i++)
                RdIntValueFromC3MGR(i, ref FetchIsValid);
            //
            oldRunMode = this.Iroom(3800);
            // Both run-mode fields start equal, so RunModeHasChanged stays false until a caller
            // changes newRunMode.
            newRunMode = oldRunMode;
            for (int i = 3805; i <= 3809; i++)
                this.RdIntValueFromC3MGR(i, ref FetchIsValid);
            // The offsets 0, 10 and 20 cover the three groups 3810..3814, 3820..3824 and
            // 3830..3834 in one loop.
            for (int i = 3810; i <= 3814; i++)
            {
                RdIntValueFromC3MGR(i, ref FetchIsValid);
                RdIntValueFromC3MGR(i + 10, ref FetchIsValid);
                RdIntValueFromC3MGR(i + 20, ref FetchIsValid);
            }
            for (int i = 3850; i <= 3867; i++)
                RdIntValueFromC3MGR(i, ref FetchIsValid);
            for (int i = 3870; i <= 3872; i++)
                RdIntValueFromC3MGR(i, ref FetchIsValid);
            //
            retab.ReadfromC3MGR();
            //
            Core.c3.IPC_RdCFGMsrValue(2999, ref _DCPCode, "");	//	2.0.0.0	DCP_TYPE
            //
            return FetchIsValid;
        }
        //
        public bool SetDatatoC3Mgr()
        {
            // Register 90 is fetched but not written back below.
            Core.c3.IPC_OPT_DisableCyclicCommunication();
            //
            bool SetValid = true;
            //
            for (int i = 210; i <= 212; i++)
                WrIntValuetoC3MGR(i, ref SetValid);
            //
            for (int i = 440; i <= 443; i++) WrIntValuetoC3MGR(i, ref SetValid);
            //
            WrIntValuetoC3MGR(2020, ref SetValid);
            //
            if (!Core.c3.IPC_WrCFGIntValue(3800, newRunMode))
                SetValid = false;
            WrIntValuetoC3MGR(3801, ref SetValid);
            WrIntValuetoC3MGR(3802, ref SetValid);
            //
            for (int i = 3805; i <= 3809; i++)
                WrIntValuetoC3MGR(i, ref SetValid);
            for (int i = 3810; i <= 3814; i++)
            {
                WrIntValuetoC3MGR(i, ref SetValid);
                WrIntValuetoC3MGR(i + 10, ref SetValid);
                WrIntValuetoC3MGR(i + 20, ref SetValid);
            }
            for (int i = 3850; i <= 3867; i++)
                WrIntValuetoC3MGR(i, ref SetValid);
            for (int i = 3870; i <= 3872; i++)
                WrIntValuetoC3MGR(i, ref SetValid);
            //
            retab.WritetoC3MGR();
            //
            Core.c3.IPC_WrCFGIntValue(20, 1);
            //
            return SetValid;
        }

        /// <summary>
        /// Type 3 skips every check and a type below 1 fails. Otherwise each pair must rise
        /// strictly: 3811 below 3812 and 3813 below 3814. Type 1 caps 3812 at 10000 and type 2 caps
        /// it at 20000. For example, type 1 with 0 and 12000 passes the ordering check but fails
        /// the cap with 10011.
        /// </summary>
        bool ConfigCheckAI0()
        {
            ConfigValidPageID = 1;
            //
            int IR_3810_TYPE = this.Iroom(3810);
            if (IR_3810_TYPE == 3)
                return true;
            if (IR_3810_TYPE < 1)
            {
                ConfigValidError = 10010;
                return false;
            }
            if (this.Iroom(3811) >= this.Iroom(3812))
            {
                ConfigValidError = 10011;
                return false;
            }
            if (this.Iroom(3813) >= this.Iroom(3814))
            {
                ConfigValidError = 10012;
                return false;
            }
            //
            if ((IR_3810_TYPE == 1) && (this.Iroom(3812) > 10000))
            {
                ConfigValidError = 10011;
                return false;
            }
            if ((IR_3810_TYPE == 2) && (this.Iroom(3812) > 20000))
            {
                ConfigValidError = 10012;
                return false;
            }
            return true;
        }
        //
        bool ConfigCheckAI1()
        {
            ConfigValidPageID = 1;
            //
            int IR_3820_TYPE = this.Iroom(3820);
            if (IR_3820_TYPE == 3)
                return true;
            if (IR_3820_TYPE < 1)
            {
                ConfigValidError = 10020;
                return false;
            }
            if (this.Iroom(3821) >= this.Iroom(3822))
            {
                ConfigValidError = 10021;
                return false;
            }
            if (this.Iroom(3823) >= this.Iroom(3824))
            {
                ConfigValidError = 10022;
                return false;
            }
            //
            if ((IR_3820_TYPE == 1) && (this.Iroom(3822) > 10000))
            {
                ConfigValidError = 10021;
                return false;
            }
            if ((IR_3820_TYPE == 2) && (this.Iroom(3822) > 20000))
            {
                ConfigValidError = 10022;
                return false;
            }
            return true;
        }
        //
        bool ConfigCheckAI2()
        {
            ConfigValidPageID = 1;
            //
            int IR_3830_TYPE = this.Iroom(3830);
            if (IR_3830_TYPE == 3)
                return true;
            // Unlike the other two inputs, an unset type here is accepted in run mode 1 and
            // rejected only in modes above 1.
            if (IR_3830_TYPE < 1)
            {
                if (RunMode > 1)
                {
                    ConfigValidError = 10030;
                    return false;
                }
                return true;
            }
            //
            if (this.Iroom(3831) >= this.Iroom(3832))
            {
                ConfigValidError = 10031;
                return false;
            }
            if (this.Iroom(3833) >= this.Iroom(3834))
            {
                ConfigValidError = 10032;
                return false;
            }
            if ((IR_3830_TYPE == 1) && (this.Iroom(3832) > 10000))
            {
                ConfigValidError = 10031;
                return false;
            }
            if ((IR_3830_TYPE == 2) && (this.Iroom(3832) > 20000))
            {
                ConfigValidError = 10032;
                return false;
            }
            return true;
        }
        //
        bool Check_PumpMaximalPressureOverflow(int iroom)
        {
            int PumpMaxPress = (1000 * 420);	//	1000 * bar
            try
            {
                PumpMaxPress = (int)(1000.0 * double.Parse(this.MSR_ReadData(3007)));
            }
            catch
            {
            }
            //
            if (this.Iroom(iroom) > PumpMaxPress)
            {
                ConfigValidError = 10200;
                //
                ConfigValidErrorTxt1 = Core.DB_GetGuiStr(10000 + iroom);
                ConfigValidErrorTxt2 = string.Format("{0} bar", (PumpMaxPress / 1000));
                //
                return true;
            }
            return false;
        }
        //
        public string ConfigValidErrorTxt1;
        public string ConfigValidErrorTxt2;
        //

        public bool ConfigIsValid()
        {
            // Checks run in a fixed order and stop at the first failure, so the error fields
            // describe only that first failure.
            ConfigValidError = 0;
            ConfigValidErrorTxt1 = string.Empty;
            ConfigValidErrorTxt2 = string.Empty;
            //
            if (newRunMode < 1)
            {
                ConfigValidPageID = 0;
                ConfigValidError = 10001;
                return false;
            }
            // The run-mode and braking-resistor wizard pages check their own values; a false from
            // them returns without setting ConfigValidError here.
            if (!Core.dcpConfig.wz03RunMode.GetValues())	//	2.0.0.0
                return false;
            //
            int IR_3870 = this.Iroom(3870);

            // Register 3870 chooses which of 3872 or 3871 gets a range check; any other value
            // checks neither.
            if (IR_3870 == 1)
                if (!Check_IROOM(3872))
                    return false;

            if (IR_3870 == 2)
                if (!Check_IROOM(3871))
                    return false;		//	1.3.2.0
            //
            //
            if ((RunMode == 1) && (Check_PumpMaximalPressureOverflow(3872)))
                return false;
            //
            if (!Core.dcpConfig.wz06BrakingResistor.GetValues())
                return false;
            //
            if (RunMode == 1)
            {
                if (!ConfigCheckAI0())
                    return false;
                if (!ConfigCheckAI2())
                    return false;
            }
            if (RunMode == 2)
            {
                if (!ConfigCheckAI1())
                    return false;
                if (!ConfigCheckAI2())
                    return false;
                //
                if (Check_PumpMaximalPressureOverflow(3824))
                    return false;
            }
            if (RunMode == 3)
            {
                if (!ConfigCheckAI0())
                    return false;
                if (!ConfigCheckAI1())
                    return false;
                if (!ConfigCheckAI2())
                    return false;
                //
                if (Check_PumpMaximalPressureOverflow(3824))
                    return false;
            }
            if (RunMode == 4)
            {
                if (!ConfigCheckAI0())
                    return false;
                if (!ConfigCheckAI1())
                    return false;
                if (!ConfigCheckAI2())
                    return false;
            }
            //
            if (HasUserBrakeResistor())
            {
                ConfigValidPageID = 2;
                if (!Check_IROOM(210))
                    return false;
                if (!Check_IROOM(211))
                    return false;
            }
            //
            ConfigValidPageID = 5;
            if (!Check_IROOM(3850))
                return false;
            if (!Check_IROOM(3852))
                return false;
            if (!Check_IROOM(3853))
                return false;
            if (!Check_IROOM(3854))
                return false;
            if (!Check_IROOM(3855))
                return false;
            if (!Check_IROOM(3856))
                return false;
            if (!Check_IROOM(3857))
                return false;
            if (!Check_IROOM(3858))
                return false;
            if (!Check_IROOM(3859))
                return false;
            if (!Check_IROOM(3860))
                return false;
            if (!Check_IROOM(3861))
                return false;
            if (!Check_IROOM(3862))
                return false;
            if (!Check_IROOM(3863))
                return false;
            // The 3801/3802 limits apply only in run mode 4; their fields are on the run-mode page.
            if (RunMode == 4)
            {
                ConfigValidPageID = 0;
                if (!Check_IROOM(3801))
                    return false;
                if (!Check_IROOM(3802))
                    return false;
            }
            if (Check_PumpMaximalPressureOverflow(3859))
                return false;
            if (Check_PumpMaximalPressureOverflow(3860))
                return false;
            if (Check_PumpMaximalPressureOverflow(3862))
                return false;
            return true;
        }
        //
        public bool Check_IROOM(int iroom)
        {
            // A CheckRange result of 0 counts as in range; any other code fails with 10100. The
            // message text is GUI string 10000 plus the register number, followed by the allowed
            // range.
            cIroomLimits lim = new cIroomLimits(iroom, this.Is3NK(iroom));
            int rcode = lim.CheckRange(this.Iroom(iroom));
            if (rcode == 0)
                return true;
            //
            ConfigValidError = 10100;
            ConfigValidErrorTxt1 = Core.DB_GetGuiStr(10000 + iroom);
            ConfigValidErrorTxt2 = string.Format("{0} .. {1}", lim.MinValue, lim.MaxValue);
            //
            return false;
        }
        /// <summary>
        /// get the 3Nx value from rounord
        /// </summary>
        /// <param name="invalue"></param>
        /// <returns></returns>
        public double Int2DblDec3(int invalue)
        {
            return invalue / 1000.0;
        }
        //
        /// <summary>
        /// get round vlaue from 3Nx
        /// </summary>
        /// <param name="invalue"></param>
        /// <returns></returns>
        public int Dec3Dbl2Int(string invalue)
        {
            // A comma is taken as the decimal point, so "2,5" gives 2500. AllowDecimalPoint
            // permits no sign, so "-1" throws and SetIroom returns false.
            invalue = invalue.Replace(",", ".");
            double dval = double.Parse(invalue, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture);
            // Rounded to the nearest thousandth, so "1.001", just under 1001 as a double times
            // 1000, gives 1001; a fourth decimal is rounded away.
            return (int)Math.Round(dval * 1000.0);
        }
        //
        public bool IsConstantPump
        {
            get
            {
                // A failed read, a failed parse and pump type 0 all leave pumptype at 0, so each
                // of these reports a constant pump.
                string ptype = "0";
                int pumptype = 0;
                try
                {
                    if (Core.c3.IPC_RdCFGMsrValue(3004, ref ptype, "0"))
                        pumptype = int.Parse(ptype);
                }
                catch
                {
                }
                return pumptype == 0;
            }
        }

        public string MSR_ReadData(int msrno)
        {
            // When parsing fails, the catch keeps whatever text the read left in value. Parsed
            // values come back rounded to two decimals, formatted in the current culture.
            string value = "??";
            try
            {
                Core.c3.IPC_RdCFGMsrValue(msrno, ref value, value);
                value = Math.Round(decimal.Parse(value), 2).ToString();
            }
            catch
            {
            }
            return value;
        }
        //
        public int RunMode
        {
            // Checks use the pending mode the user chose, not the mode loaded from the manager.
            get { return newRunMode; }
        }
        //
        public bool Volumenstromregelung			//	1.3.5.0	//	1.3.7.2
        {
            get
            {
                // True for run modes 1 and 3, the two modes that also get pump-limit checks for
                // register 3872 or 3824.
                if (RunMode == 1)
                    return true;
                if (RunMode == 3)
                    return true;
                return false;
            }
        }
        //
        public bool HasUserBrakeResistor()
        {
            // Register 212 set to 1 means a user brake resistor, which turns on the 210 and 211
            // range checks.
            return this.Iroom(212) == 1;
        }
        //
        #region used in FormWizDo
        public int oldRunMode = -1;
        public int newRunMode = -1;
        public bool RunModeHasChanged()
        {
            return !(newRunMode == oldRunMode);
        }
        //
        #endregion
        //
        public void Clear_FBMapping()
        {
            // Zeros go straight to the manager without touching IntRoom, and write results are
            // ignored. The loop offsets cover 4631..4646, 4651..4666, 4671..4686 and 4691..4706,
            // and 4670 is written on its own.
            for (int i = 470; i <= 478; i++)
                Core.c3.IPC_WrCFGIntValue(i, 0);
            for (int i = 501; i <= 559; i++)
                Core.c3.IPC_WrCFGIntValue(i, 0);
            for (int i = 4600; i <= 4603; i++)
                Core.c3.IPC_WrCFGIntValue(i, 0);
            Core.c3.IPC_WrCFGIntValue(4630, 0);
            Core.c3.IPC_WrCFGIntValue(4670, 0);
            for (int i = 4631; i <= 4646; i++)
            {
                Core.c3.IPC_WrCFGIntValue(i, 0);
                Core.c3.IPC_WrCFGIntValue(i + 20, 0);
                Core.c3.IPC_WrCFGIntValue(i + 40, 0);
                Core.c3.IPC_WrCFGIntValue(i + 60, 0);
            }
        }
    }
}
