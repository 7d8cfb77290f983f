/*
 * Thin wrappers over System.IO. Directory creation and file copy turn any exception into
 * kErrorFail. The existence checks return the System.IO result directly.
 */
using System.IO;

namespace RelayCore
{
    public static class FileUtils
    {
        public static int CreateDirectory(string dirPath)
        {
            int rc = ErrorCodes.kSuccess;
            try
            {
                // Directory.CreateDirectory also creates missing parent folders and does nothing,
                // returning success, when the folder already exists.
                Directory.CreateDirectory(dirPath);
            }
            catch
            {
                rc = ErrorCodes.kErrorFail;
            }
            return rc;
        }

        public static bool IsDirectoryExist(string dirPath)
        {
            return Directory.Exists(dirPath);
        }

        public static bool IsFileExist(string filePath)
        {
            return File.Exists(filePath);
        }

        /// <summary>
        /// With the default overWrite of true, an existing destination file is replaced rather than
        /// causing kErrorFail.
        /// </summary>
        public static int FileCopy(string sourceFile, string destinationFile, bool overWrite = true)
        {
            int rc = ErrorCodes.kSuccess;
            try
            {
                File.Copy(sourceFile, destinationFile, overWrite);
            }
            catch
            {
                rc = ErrorCodes.kErrorFail;
            }
            return rc;
        }
    }
}
