namespace RelayControllerDatabase
{
    public static class DatabaseManager
    {
        public static int LoadDatabase()
        {
            int rc = 0;
            rc = rc | ConfigSettings.LoadConfigSettings();
            return rc;
        }

        public static int SaveDatabase()
        {
            int rc = 0;
            rc = rc | ConfigSettings.SaveConfigSettings();
            return rc;

        }
    }
}
