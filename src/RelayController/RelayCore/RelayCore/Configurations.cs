/*
 * Holds the process-wide settings as static properties with their defaults, and checks whether a
 * folder holds the expected server executable.
 */
using System;

namespace RelayCore
{ 
    public static class Configurations
    {
        /// <summary>
        /// Defaults to Limits.kMaxNumRelayChannels, which is 4; RelayComName has no default and
        /// starts as null.
        /// </summary>
        public static int NumRelayChannels { get; set; } = Limits.kMaxNumRelayChannels;
        public static string RelayComName { get; set; }
        public static string RelayLogoPath { get; set; } = string.Empty;
        public static String RelayWindowTitle { get; set; } = Constants.kDefaultRelayWindowTitle;
        public static string NavigatorServerPath { get; set; } = Constants.kDefaultNavigatorServerPath;

        /// <summary>
        /// Treats the argument as a folder and joins it with kDefaultNavigatorServerExeName; the
        /// check passes only when that file exists, and a null or empty path returns false before
        /// any file access.
        /// </summary>
        public static bool IsValidNavigatorServerPath(string navigatorInstallerPath)
        {
            if (string.IsNullOrEmpty(navigatorInstallerPath))
            {
                return false;
            }

            String navigatorServerExePath = System.IO.Path.Combine(navigatorInstallerPath, Constants.kDefaultNavigatorServerExeName);
            if (!System.IO.File.Exists(navigatorServerExePath))
            {
                return false;
            }
            return true;
        }
    }
}
