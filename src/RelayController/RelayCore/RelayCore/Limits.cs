namespace RelayCore
{
    /// <summary>
    /// Limits for Relay Control Contoller.
    /// </summary>
    public class Limits
    {
        /// <summary>
        /// Also the default channel count until the configuration is loaded.
        /// </summary>
        public const int kMaxNumRelayChannels =  4; 
        public const int kMinNumRelayChannels = 1;
    }
}
