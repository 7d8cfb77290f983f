/*
 * Saves and loads the application settings as one JSON object in the file named by
 * PathUtils.GetConfigDBFilePath, reading from and writing to the static properties of
 * Configurations. SaveConfigSettings writes all five keys. LoadConfigSettings reads them back only
 * when the file exists. Both methods catch every exception and return kErrorFail in its place, so
 * callers get a code rather than a throw. The JSON key names must match between the two methods;
 * for example, RelayLogoPath is stored under "logoPath".
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace RelayControllerDatabase
{
    public static class ConfigSettings
    {
        /// <summary>
        /// Builds a fresh JObject from the current Configurations values and replaces the whole
        /// file, so keys that are not added here are lost on each save.
        /// </summary>
        public static int SaveConfigSettings()
        {
            int rc = RelayCore.ErrorCodes.kSuccess;
            String configServerDBFilePath = RelayCore.PathUtils.GetConfigDBFilePath();

            try
            {
                JObject _config = new JObject();
                _config.Add("numRelayChannels", RelayCore.Configurations.NumRelayChannels);
                _config.Add("relayComName", RelayCore.Configurations.RelayComName);
                _config.Add("relayWindowTitle", RelayCore.Configurations.RelayWindowTitle);
                _config.Add("logoPath", RelayCore.Configurations.RelayLogoPath);
                _config.Add("navigatorServerPath", RelayCore.Configurations.NavigatorServerPath);
                // WriteAllText creates the file or overwrites an existing one; a failure such as a
                // bad path or a locked file lands in the catch and yields kErrorFail.
                File.WriteAllText(configServerDBFilePath, _config.ToString());

            }
            catch
            {
                rc = RelayCore.ErrorCodes.kErrorFail;
            }
            return rc;
        }

        public static int LoadConfigSettings()
        {
            int rc = RelayCore.ErrorCodes.kSuccess;

            String ConfigServerDBFilePath = RelayCore.PathUtils.GetConfigDBFilePath();
            // When there is no file, for example on a first run, nothing is read, the default
            // values in Configurations stay, and the result is still kSuccess.
            if (RelayCore.FileUtils.IsFileExist(ConfigServerDBFilePath))
            {
                try
                {
                    String fileContent = File.ReadAllText(ConfigServerDBFilePath);
                    
                    JObject _config = JObject.Parse(fileContent);
                    // Settings are assigned one at a time, so if a later read throws, the values
                    // already assigned keep their new contents while the method returns
                    // kErrorFail.
                    RelayCore.Configurations.NumRelayChannels = _config["numRelayChannels"].Value<int>();
                    RelayCore.Configurations.RelayComName = _config["relayComName"].Value<string>();
                    RelayCore.Configurations.RelayWindowTitle = _config["relayWindowTitle"].Value<string>();
                    RelayCore.Configurations.RelayLogoPath = _config["logoPath"].Value<string>();

                    // navigatorServerPath is optional: a file saved without it loads without error
                    // and keeps the current NavigatorServerPath.
                    if(_config["navigatorServerPath"] != null)
                    {
                        RelayCore.Configurations.NavigatorServerPath = _config["navigatorServerPath"].Value<string>();
                    }
                }
                catch
                {
                    rc = RelayCore.ErrorCodes.kErrorFail;
                }
            }
            return rc;
        }
    }
}
