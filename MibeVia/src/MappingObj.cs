namespace MibeVia
{
    /// <summary>
    /// One process-data mapping object, a row of MAPPINGOBJS. A blank object (new MappingObj())
    /// stands for an empty slot: IdxSidx 0, no words, no signal.
    /// </summary>
    public class MappingObj
    {
        public int IdxSidx;         // index * 1000 + subindex
        public string Name = "";
        public string Type = "";
        public int Words;
        public int DspWords;
        public int Flags;
        public int PdSigNo;
        public string CANBusNo = "";
        public int DspType;
        public bool PlcToC3;        // PAD: PLC --> C3
        public string IxxTxx = "";
        public string REM1 = "";
        public bool IsDefault;

        public bool CheckPADorPED(bool isPAD)
        {
            return (PlcToC3 == isPAD);
        }

        public void SetAsDefault()
        {
            IsDefault = true;
        }

        /// <summary>
        /// Group caption in the selection tree: the first word of the name, so names sorted
        /// alphabetically keep their group together.
        /// </summary>
        public string GetCaption()
        {
            return Name.Split(' ')[0];
        }
    }
}
