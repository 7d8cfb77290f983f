/*
 * Wraps the settings load and save, combining each result into one code by bitwise OR: 0 | 0 stays
 * kSuccess (0), while 0 | -1 gives kErrorFail (-1).
 */
namespace RelayControllerDatabase
{
    public static class DatabaseManager
    {
        public static int LoadDatabase()
        {
            int rc = RelayCore.ErrorCodes.kSuccess;
            rc = rc | ConfigSettings.LoadConfigSettings();
            return rc;
        }

        public static int SaveDatabase()
        {
            int rc = RelayCore.ErrorCodes.kSuccess;
            rc = rc | ConfigSettings.SaveConfigSettings();
            return rc;

        }
    }
}
