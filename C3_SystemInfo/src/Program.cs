/*
 * Enables visual styles and runs frmMain as the main window on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace C3_SystemInfo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new frmMain());
        }
    } // eof class

} // eof namespace
