/*
 * Reports whether the operating system is 64-bit, read from Environment.Is64BitOperatingSystem.
 */
using System;

namespace C3_SystemInfo
{
    public static class OSInfo
    {
        public static bool Is64BitOperatingSystem()
        {
            return Environment.Is64BitOperatingSystem;
        }
    }
}
