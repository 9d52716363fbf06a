using System;

namespace RalmeTec
{
    /// <summary>
    /// Range of a register from table DCPIROOMLIMITS (ID, MINVALUE, MAXVALUE) in display units;
    /// a 3NK register is stored times 1000, so its limits are scaled alike. No row, no limit.
    /// </summary>
    public class cIroomLimits
    {
        private bool found;
        private int scale;

        public double MinValue { get; private set; }
        public double MaxValue { get; private set; }

        public cIroomLimits(int iroom, bool is3NK)
        {
            scale = is3NK ? 1000 : 1;
            Core.DB_DCP_Select("SELECT MINVALUE, MAXVALUE FROM DCPIROOMLIMITS WHERE ID = ?", r =>
            {
                MinValue = Convert.ToDouble(r[0]);
                MaxValue = Convert.ToDouble(r[1]);
                found = true;
            }, iroom);
        }

        /// <summary>
        /// 0 inside MinValue..MaxValue, -1 below, 1 above.
        /// </summary>
        public int CheckRange(int value)
        {
            if (!found) return 0;
            if (value < MinValue * scale) return -1;
            if (value > MaxValue * scale) return 1;
            return 0;
        }
    }
}
