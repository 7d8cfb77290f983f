/*
 * Checks that DatabaseManager writes the static Configurations to a settings file in the working
 * folder and reads them back. It also checks that the relay channel list follows the channel
 * count, and how a server folder is accepted. The constructor makes a fresh temporary folder
 * current for each test, and Dispose deletes it, so a settings file from one test never reaches
 * the next. Configurations, the relay list and the current directory are shared by the whole
 * process, so the assembly attribute turns off parallel runs and tests in this assembly run one at
 * a time.
 */
using System;
using System.IO;
using RelayControllerDatabase;
using RelayCore;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RelayController.Tests
{
    /// <summary>
    /// Start and close: the settings file, the relay channels and the server folder.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        private const int kErrorFail = -1;
        private const string kConfigDBFileName = "ConfigSettingDB.json";
        /// <summary>
        /// Kept so that Dispose can put back the process-wide working folder.
        /// </summary>
        private readonly string m_previousDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// A random name under the temp folder gives each test its own directory, because xUnit
        /// creates a new instance of the class for every test.
        /// </summary>
        private readonly string m_testDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        /// <summary>
        /// Runs each test in a folder of its own, where the settings file is written.
        /// </summary>
        public SettingsTests()
        {
            Directory.CreateDirectory(m_testDirectory);
            Environment.CurrentDirectory = m_testDirectory;
        }

        public void Dispose()
        {
            // Restoring first moves the process out of the folder before the recursive delete
            // removes it along with every file a test wrote.
            Environment.CurrentDirectory = m_previousDirectory;
            Directory.Delete(m_testDirectory, true);
        }

        [Fact]
        public void SettingsSavedOnCloseAreLoadedOnStart()
        {
            Configurations.NumRelayChannels = 2;
            Configurations.RelayComName = "3";
            Configurations.RelayWindowTitle = "Bench";
            Configurations.RelayLogoPath = "logo.png";
            Configurations.NavigatorServerPath = m_testDirectory;
            Assert.Equal(0, DatabaseManager.SaveDatabase());

            // Every value is changed before loading, so each assertion below can pass only if
            // LoadDatabase restored that value from the saved file.
            Configurations.NumRelayChannels = 4;
            Configurations.RelayComName = "7";
            Configurations.RelayWindowTitle = "Other";
            Configurations.RelayLogoPath = string.Empty;
            Configurations.NavigatorServerPath = "elsewhere";
            Assert.Equal(0, DatabaseManager.LoadDatabase());

            Assert.Equal(2, Configurations.NumRelayChannels);
            Assert.Equal("3", Configurations.RelayComName);
            Assert.Equal("Bench", Configurations.RelayWindowTitle);
            Assert.Equal("logo.png", Configurations.RelayLogoPath);
            Assert.Equal(m_testDirectory, Configurations.NavigatorServerPath);
        }

        [Fact]
        public void SettingsFileWithoutServerPathKeepsTheCurrentPath()
        {
            // The JSON has no server path key, and the test expects LoadDatabase to still return 0
            // and to leave NavigatorServerPath as it was set.
            File.WriteAllText(kConfigDBFileName,
                "{ \"numRelayChannels\": 1, \"relayComName\": \"5\", \"relayWindowTitle\": \"T\", \"logoPath\": \"\" }");
            Configurations.NavigatorServerPath = "current";

            Assert.Equal(0, DatabaseManager.LoadDatabase());
            Assert.Equal(1, Configurations.NumRelayChannels);
            Assert.Equal("5", Configurations.RelayComName);
            Assert.Equal("current", Configurations.NavigatorServerPath);
        }

        [Fact]
        public void SettingsFileThatIsNotJsonFails()
        {
            // Content that is not JSON is expected to make LoadDatabase return kErrorFail instead
            // of throwing.
            File.WriteAllText(kConfigDBFileName, "not json");

            Assert.Equal(kErrorFail, DatabaseManager.LoadDatabase());
        }

        [Fact]
        public void ChannelsFollowTheChannelCount()
        {
            // Clearing first lets Initialize build exactly NumRelayChannels channels, indexed from
            // 0.
            RelayManager.GetRelayChannels().Clear();
            Configurations.NumRelayChannels = 3;
            RelayManager.Initialize();
            Assert.Equal(new[] { 0, 1, 2 }, RelayManager.GetRelayChannels().ConvertAll(c => c.RelayChannelIndex));

            // Shrinking to 1 keeps only index 0, and growing to 4 then appends 1, 2 and 3 after
            // it.
            Configurations.NumRelayChannels = 1;
            RelayManager.UpdateRelayChannels();
            Assert.Equal(new[] { 0 }, RelayManager.GetRelayChannels().ConvertAll(c => c.RelayChannelIndex));

            Configurations.NumRelayChannels = 4;
            RelayManager.UpdateRelayChannels();
            Assert.Equal(new[] { 0, 1, 2, 3 }, RelayManager.GetRelayChannels().ConvertAll(c => c.RelayChannelIndex));
        }

        [Fact]
        public void ServerFolderMustHoldTheServer()
        {
            // An empty path and an existing folder without XiFlowServer.exe are both rejected.
            Assert.False(Configurations.IsValidNavigatorServerPath(string.Empty));
            Assert.False(Configurations.IsValidNavigatorServerPath(m_testDirectory));

            // An empty file with that name is enough to pass, so its content plays no part in the
            // check.
            File.WriteAllText(Path.Combine(m_testDirectory, "XiFlowServer.exe"), string.Empty);
            Assert.True(Configurations.IsValidNavigatorServerPath(m_testDirectory));
        }
    }
}
