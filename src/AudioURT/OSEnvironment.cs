using System;

namespace AudioURT
{
    /// <summary>
    /// Tells which Windows the program runs on.
    /// </summary>
    public static class OSEnvironment
    {
        /// <summary>
        /// True on Windows XP (NT 5.1, and 5.2 for XP x64).
        /// </summary>
        public static bool IsWindowsXP()
        {
            OperatingSystem os = Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor >= 1;
        }
    }
}
