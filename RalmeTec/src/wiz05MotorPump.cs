namespace RalmeTec
{
    /// <summary>
    /// Motor/pump page: DCPconfig holds a field of it, but nothing creates it.
    /// </summary>
    public class wiz05MotorPump : RalmeTec.ucWizardPage
    {
    }
}
