/*
 * Tests NumatoConnectorUtils and RelayManager against the board through the static Configurations.
 * Each test sets RelayComName and calls Initialize to open the port before switching relays. Each
 * test also clears the channel list before RelayManager.Initialize, because the list and the
 * settings are static and carry over from earlier tests.
 */
using RelayCore;
using Xunit;

namespace RelayController.Tests
{
    /// <summary>
    /// The serial port and the relay switches, through NumatoConnectorUtils to the board.
    /// </summary>
    public class RelayBoardTests
    {
        /// <summary>
        /// Status the connector returns on failure; 0 means success.
        /// </summary>
        private const int kErrorFail = -1;

        [Fact]
        public void SerialPortOpensOnlyForAPortNumber()
        {
            // A name with the COM prefix and an empty name are both expected to be refused; only
            // the bare number "3" opens the port.
            Configurations.RelayComName = "COM3";
            Assert.Equal(kErrorFail, NumatoConnectorUtils.Initialize());
            Configurations.RelayComName = string.Empty;
            Assert.Equal(kErrorFail, NumatoConnectorUtils.Initialize());

            Configurations.RelayComName = "3";
            Assert.Equal(0, NumatoConnectorUtils.Initialize());
        }

        [Fact]
        public void RelaysSwitchWhileThePortIsOpen()
        {
            Configurations.RelayComName = "3";
            Assert.Equal(0, NumatoConnectorUtils.Initialize());

            Assert.Equal(0, NumatoConnectorUtils.StartChannel(1));
            Assert.True(NumatoConnectorUtils.GetRelayChannelState(1));
            Assert.Equal(0, NumatoConnectorUtils.StopChannel(1));
            Assert.False(NumatoConnectorUtils.GetRelayChannelState(1));

            // Clearing first makes Initialize build channels 0 and 1 from NumRelayChannels instead
            // of keeping a list left by an earlier test.
            RelayManager.GetRelayChannels().Clear();
            Configurations.NumRelayChannels = 2;
            RelayManager.Initialize();
            NumatoConnectorUtils.StartChannel(0);
            // Reading the board's states is expected to copy them into each channel's IsEnable:
            // channel 0 was just started, and channel 1 was stopped above.
            NumatoConnectorUtils.GetRelayChannelStates();
            Assert.True(RelayManager.GetRelayChannels()[0].IsEnable);
            Assert.False(RelayManager.GetRelayChannels()[1].IsEnable);

            // Once Terminate has closed the port, switching must fail with kErrorFail.
            NumatoConnectorUtils.Terminate();
            Assert.Equal(kErrorFail, NumatoConnectorUtils.StartChannel(0));
        }

        [Fact]
        public void NewChannelsShowTheBoardsState()
        {
            Configurations.RelayComName = "3";
            NumatoConnectorUtils.Initialize();
            NumatoConnectorUtils.StopChannel(2);
            NumatoConnectorUtils.StartChannel(3);
            RelayManager.GetRelayChannels().Clear();
            Configurations.NumRelayChannels = 2;
            RelayManager.Initialize();

            // Growing from 2 to 4 channels adds indices 2 and 3, which are expected to take the
            // board's current state: 2 stopped and 3 started.
            Configurations.NumRelayChannels = 4;
            RelayManager.UpdateRelayChannels();

            Assert.False(RelayManager.GetRelayChannels()[2].IsEnable);
            Assert.True(RelayManager.GetRelayChannels()[3].IsEnable);
        }
    }
}
