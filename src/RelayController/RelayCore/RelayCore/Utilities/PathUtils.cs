/*
 * Fixed relative locations for the settings file and logo, resolved against the process's current
 * working directory rather than the executable's folder.
 */
using System;
using System.IO;

namespace RelayCore
{
    class PathUtils
    {
        private const string kConfigDBFileName = "./ConfigSettingDB.json";
        private const string kRelayDataBaseFolderPath = "./Database";
        private const string kAppLogoFileName = "MelroLor1Logo.png";

        public static String GetConfigDBFilePath()
        {
            return kConfigDBFileName;
        }

        public static String GetLogoPath()
        {
            // Joins the database folder and the logo file name into a relative path under
            // "./Database".
            return Path.Combine(kRelayDataBaseFolderPath, kAppLogoFileName);

        }
    }
}
