/*
 * Gathers facts about one installation from a database folder. The constructor builds two database
 * file paths. It reads the customer motor, valve and cylinder counts when the motor database file
 * exists, and the release and database version strings when the manager database file exists. All
 * of this runs once in the constructor, so HasCustomerData and GetReleaseInfo only read fields
 * that are already filled.
 */
using System;

namespace C3_SystemInfo
{
    public class C3_InstInfo
    {
        public string C3MGR_BinPath;
        public string C3MGR_DBPath;
        public string C3MGR_Release;
        public string C3MGR_ReleaseInfo;
        public string C3MGR_DBVersion;
        public bool CustomerMotorDB_Found;
        public string CPX3_KMOTOR_MDB_Path;
        public string CPX3_C3MGR_MDB_Path;
        public int CustomerMotors;
        public int CustomerValves;
        public int CustomerCylinders;
        public bool InstallationIsValid;
        public C3_InstInfo(string dbfolderpath, string releaseinfo)
        {
            C3MGR_DBPath = dbfolderpath;
            C3MGR_ReleaseInfo = releaseinfo;
            CPX3_KMOTOR_MDB_Path = C3MGR_DBPath + "\\CPX3_KMOTOR.MDB";
            CPX3_C3MGR_MDB_Path = C3MGR_DBPath + "\\CPX3_C3MGR.MDB";
            // Only this existence check decides whether the three count queries run.
            CustomerMotorDB_Found = System.IO.File.Exists(CPX3_KMOTOR_MDB_Path);
            if (CustomerMotorDB_Found)
            {
                // If the motor database is missing, the three counts keep their default of zero,
                // so HasCustomerData returns false.
                CustomerMotors = Core.SQL_GetCustomerMotors(C3MGR_DBPath);
                CustomerValves = Core.SQL_GetCustomerValves(C3MGR_DBPath);
                CustomerCylinders = Core.SQL_GetCustomerCylinders(C3MGR_DBPath);
            }
            InstallationIsValid = System.IO.File.Exists(CPX3_C3MGR_MDB_Path);
            // These placeholders stay when the manager database is absent, so GetReleaseInfo then
            // shows "?" and "v?".
            C3MGR_Release = "?";
            C3MGR_DBVersion = "?";
            if (InstallationIsValid)
            {
                // The numeric argument selects which system string is read: 10 gives the release
                // and 2 the database version.
                C3MGR_Release = Core.SQL_GetC3SysStr(CPX3_C3MGR_MDB_Path, 10);
                C3MGR_DBVersion = Core.SQL_GetC3SysStr(CPX3_C3MGR_MDB_Path, 2);
            }
        }
        //==========================================================================================
        public bool HasCustomerData()
        {
            if (CustomerMotors > 0) return true;
            if (CustomerCylinders > 0) return true;
            if (CustomerValves > 0) return true;
            return false;
        }
        //==========================================================================================
        public string GetReleaseInfo()
        {
            // Example: release "R1", version "3" and folder "C:\DB" give "  R1  v3  dbpath:C:\DB".
            return String.Format("  {0}  v{1}  dbpath:{2}", C3MGR_Release, C3MGR_DBVersion, C3MGR_DBPath);
        }
    }

}
