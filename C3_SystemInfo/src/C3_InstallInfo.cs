/*
 * Holds installation settings as static fields, so the whole process shares one copy. Three
 * helpers build a file path by joining a stored folder and a file name with a backslash.
 * ResetValues returns most fields to empty or false.
 */
namespace C3_SystemInfo
{
    public class C3_InstallInfo
    {
        public static string Cpx3_ExePath;
        public static string Cpx3_BINPath;
        public static string Cpx3_DBPath;
        public static string Cpx3_OcxPath;
        public static string Cpx3_C3MdbPath;
        public static string C3SysInfoPath;
        public static string C3_Inipath;
        public static string C3_Release;
        public static string C3_MDB_VersionsInfo;
        public static bool PortableInstallation;
        public static string C3_OCX_ClassID;
        public static string C3_OCX_InstallPath;
        public static bool C3_OCX_RegistrationOK;
        public static bool C3_InstallationOK;

        public static string PIET_BINPath;
        public static string PIET_DBPath;
        public static string CAM_BINPath;
        public static string CAM_ExePath;
        public static string CODESYS_BINPath;
        public static string CODESYS_ExePath;
        public static string SAFEPLC_ExePath;
        public static string C3COMMLIB_DllPath;

        public static string C3MGR2_Version;
        public static bool   TEMPLATE_IDE;
        public static string TEMPLATE_DEVDIR;

        public static string Cpx3_BinPath(string filename)
        {
            // Concatenating a null string yields empty text. If the folder was never set, "x.dll"
            // becomes "\x.dll".
            return Cpx3_BINPath + @"\" + filename;
        }

        public static string PIET_BinPath(string filename)
        {
            return PIET_BINPath + @"\" + filename;
        }

        public static string Cpx3_DB_Path(string filename)
        {
            return Cpx3_DBPath + @"\" + filename;
        }
        /// <summary>
        /// Fields not listed here keep their earlier values across a reset: the OCX path, class ID
        /// and install path, the SysInfo and INI paths, the release, the safe PLC and comm library
        /// paths, and the template directory.
        /// </summary>
        public static void ResetValues()
        {
            C3_InstallationOK = false;
            C3_OCX_RegistrationOK = false;
            PortableInstallation = false;
            C3_MDB_VersionsInfo = "";
            Cpx3_ExePath = "";
            Cpx3_BINPath = "";
            Cpx3_DBPath = "";
            Cpx3_C3MdbPath = "";

            PIET_BINPath = "";
            PIET_DBPath = "";
            CAM_BINPath = "";
            CAM_ExePath = "";
            CODESYS_BINPath = "";
            CODESYS_ExePath = "";
            C3MGR2_Version = "";
            TEMPLATE_IDE = false;
        }
    }

}
