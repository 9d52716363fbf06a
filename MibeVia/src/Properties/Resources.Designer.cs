namespace MibeVia.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("MibeVia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        internal static Bitmap Import { get { return GetBitmap("Import"); } }

        internal static Bitmap C3 { get { return GetBitmap("C3"); } }

        internal static Bitmap Seldelio { get { return GetBitmap("Seldelio"); } }

        internal static Bitmap I20Profibus { get { return GetBitmap("I20Profibus"); } }

        internal static Bitmap I21CANopen { get { return GetBitmap("I21CANopen"); } }

        internal static Bitmap I22Devicenet { get { return GetBitmap("I22Devicenet"); } }

        internal static Bitmap I30EthernetPowerlink { get { return GetBitmap("I30EthernetPowerlink"); } }

        internal static Bitmap I31EtherCAT { get { return GetBitmap("I31EtherCAT"); } }

        internal static Bitmap I32ProfiNet { get { return GetBitmap("I32ProfiNet"); } }
    }
}
