namespace RalmeTec
{
    /// <summary>
    /// Pump data of table DCPPUMP, one column per field; CFG_SetPumpData writes it to MSR 3000-3046.
    /// </summary>
    public class cPump
    {
        public int ID;
        public string DcpCode, OrderingCode, Rem;
        public int VarDisPump;
        public double Displacement, Pnom, Pmax, Popt, Nmin, Nrat, Nmax1, Nmax2, Inertia, Trat, Tmin, Tmax, Powrat, Powmax, MaxAcc;
        public double A0, A1, A2, A3, B1, B2, C1, D1, E1, E2, F1, G1, H0, H1, H2, H3;
        public double QL, QF, PV, PF, ETA;
        public int DIRINV;
        public double D2;
    }
}
