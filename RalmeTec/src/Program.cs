using System;
using System.Windows.Forms;

namespace RalmeTec
{
    static class Program
    {
        /// <summary>
        /// The wizard's mode comes from the command line: -SELECTOR, -REFRESH, otherwise configuration.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
