using System;
using System.IO;
using Microsoft.Win32;

namespace ValdeTra.Support.License
{
    public static class LicenseSettings
    {
        /// <summary>
        /// The key file beside the program.
        /// </summary>
        public static string KeyFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "license.key");

        /// <summary>
        /// Writes the key to the key file; false when it can't be written.
        /// </summary>
        public static bool SaveKey(string key)
        {
            try
            {
                File.WriteAllText(KeyFile, key);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }

        public static bool IsWindowsServer()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return false;
            }
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                return (key?.GetValue("InstallationType") as string) == "Server";
            }
        }
    }
}
