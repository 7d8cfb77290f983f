/*
 * Default names and paths used by Configurations when no saved setting replaces them.
 */
namespace RelayCore
{
    public class Constants
    {
        public const string kDefaultRelayChannelName = "Relay";
        public const string kDefaultRelayWindowTitle = "Relay Controller";
        public const string kDefaultNavigatorServerPath = "C:/Navigator/Navigator";
        public const string kDefaultNavigatorServerExeName = "XiFlowServer.exe"; 
    }
}
