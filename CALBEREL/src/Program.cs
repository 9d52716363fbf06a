using System;
using System.Windows.Forms;

namespace CALBEREL
{
    static class Program
    {
        /// <summary>
        /// The arguments (-P=, -L=, -REFRESH) are read again in frmMain_Load.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain(args));
        }
    }
}
