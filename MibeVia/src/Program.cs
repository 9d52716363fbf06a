using System;
using System.Windows.Forms;

namespace MibeVia
{
    static class Program
    {
        /// <summary>
        /// The form's constructor connects to the drive manager and its FormClosing shuts down.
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
