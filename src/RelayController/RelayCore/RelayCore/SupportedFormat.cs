/*
 * Provides the filter strings for file dialogs, each given as a description, then a bar, then the
 * semicolon-separated patterns.
 */
using System;

namespace RelayCore
{
    public static class SupportedFormat
    {
        public static string GetSupportedFileList()
        {
            return kImageFormat; 
        }

        public static String GetSupportedNavigatorServerFileList()
        {
            return kExecutableFormat;
        }


        /// <summary>
        /// The pattern lists three letter cases of the extension, so files named in any of those
        /// cases are shown.
        /// </summary>
        private const String kImageFormat = "png files(*.png; *.PNG; *.Png) |*.png; *.PNG; *.Png";
        private const String kExecutableFormat = "exe files(*.exe; *.EXE; *.Exe) |*.exe; *.EXE; *.Exe";
        
    }
}
