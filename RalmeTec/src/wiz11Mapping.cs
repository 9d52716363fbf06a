namespace RalmeTec
{
    /// <summary>
    /// Fieldbus mapping page: DCPconfig holds a field of it, but nothing creates it.
    /// </summary>
    public class wiz11Mapping : RalmeTec.ucWizardPage
    {
    }
}
