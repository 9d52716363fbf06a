// Stand-in for the drive manager C3MGR2.EXE, a host program that is not rebuilt here. Like the
// real one it registers its installation under HKCU\Software\Seldelio Fennotor GmbH\EMD COMMON
// (EXE = its own full path, Cpx3DBpath = its DB folder, full path), then stays 3 s and exits.
using System.IO;
using System.Threading;
using Microsoft.Win32;

namespace C3MGR2
{
    static class Program
    {
        static void Main()
        {
            string exe = Path.GetFullPath(typeof(Program).Assembly.Location);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Seldelio Fennotor GmbH\EMD COMMON"))
            {
                key.SetValue("EXE", exe);
                key.SetValue("Cpx3DBpath", Path.Combine(Path.GetDirectoryName(exe), "DB"));
                // Written out at once: under Mono, CloseMainWindow ends this process at 1 s.
                key.Flush();
            }
            Thread.Sleep(3000);
        }
    }
}
