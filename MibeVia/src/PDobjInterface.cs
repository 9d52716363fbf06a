namespace MibeVia
{
    /// <summary>
    /// An object of the object description database on its way into MAPPINGOBJS (import).
    /// </summary>
    internal class PDobjInterface
    {
        public int PDSIGNO;
        public string CANBusNo = " ";
        public int Flags;
        public int Key;
        public string Description = "";
        public int Minimalwert;
        public int Maximalwert;
        public int ID;
        public string ObjNameGerman = "";
        public int ObjektID = -1;   // no real object id: stays when no description was found
        public string IxxTxx = "";
        public string ObjName = "";
        public int DSP_TYPE;
        public int BusType1;
        public string BusFormatName = "";
        public int DSP_WORDS;
        public int Index;
        public int SubIndex;
        public int WORDS;

        /// <summary>
        /// The caller runs this as plain text, so the values stand in it: text quoted, with
        /// quotes doubled.
        /// </summary>
        public string SQL_InsertStr
        {
            get
            {
                return string.Format("INSERT INTO MAPPINGOBJS (IDXSIDX, ONAME, OTYPE, WORDS, DSPWORDS, FLAGS, PDSIGNO, CANBusNo, DSPTYPE, IXXTXX) " +
                                     "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9})",
                                     Index * 1000 + SubIndex, Quote(ObjName), Quote(BusFormatName), WORDS, DSP_WORDS, Flags,
                                     PDSIGNO, Quote(CANBusNo), DSP_TYPE, Quote(IxxTxx));
            }
        }

        public string Logstr
        {
            get { return string.Format("{0,5}.{1,-3} PD{2,4} {3,-5} {4} {5}", Index, SubIndex, PDSIGNO, BusFormatName, ObjName, IxxTxx); }
        }

        private static string Quote(string s)
        {
            return "'" + (s ?? "").Replace("'", "''") + "'";
        }
    }
}
