using System;

namespace RelayCore
{
    public static class NumatoConnectorUtils
    {
        /// <summary>
        /// The COM name is converted to an int port number. A null name becomes 0, and non-numeric
        /// text throws and returns kErrorFail.
        /// </summary>
        public static int Initialize()
        {
            int rc = ErrorCodes.kSuccess;
            try
            {
                rc = NumatoConnectorInterface.NumatoConnector_Initialize(Convert.ToInt32(Configurations.RelayComName));
            }
            catch (Exception)
            {
                rc = ErrorCodes.kErrorFail;
            }
            return rc;
        }

        /// <summary>
        /// Start the relay channel with the corresponding index.
        /// </summary>
        /// <param name="relayIndex">The given index of the relay channel</param>
        /// <returns>The result of the connector, kErrorFail if an exception occurs</returns>
        public static int StartChannel(int relayIndex)
        {
            int rc = ErrorCodes.kSuccess;
            try
            {
                rc = NumatoConnectorInterface.NumatoConnector_StartRelay(relayIndex);
            }
            catch
            {
                rc = ErrorCodes.kErrorFail;
            }
            return rc;
        }

        /// <summary>
        /// Stop the relay channel with the corresponding index.
        /// </summary>
        /// <param name="relayIndex">The given index of the relay channel</param>
        /// <returns>The result of the connector, kErrorFail if an exception occurs</returns>
        public static int StopChannel(int relayIndex)
        {
            int rc = ErrorCodes.kSuccess;
            try
            {
                rc = NumatoConnectorInterface.NumatoConnector_StopRelay(relayIndex);
            }
            catch
            {
                rc = ErrorCodes.kErrorFail;
            }
            return rc;
        }

        /// <summary>
        /// Errors are swallowed so that shutdown continues.
        /// </summary>
        public static void Terminate()
        {
            try
            {
                NumatoConnectorInterface.NumatoConnector_Terminate();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Any exception reads as false, which looks the same as a relay that is off.
        /// </summary>
        public static bool GetRelayChannelState(int relayIndex)
        {
            try
            {
                return NumatoConnectorInterface.NumatoConnector_GetRelayState(relayIndex);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Refreshes IsEnable on each channel. An exception ends the loop, so the remaining
        /// channels keep their previous state.
        /// </summary>
        public static void GetRelayChannelStates()
        {
            try
            {
                foreach(RelayCore.RelayChannel relayChannel in RelayManager.GetRelayChannels())
                {
                    relayChannel.IsEnable = NumatoConnectorInterface.NumatoConnector_GetRelayState(relayChannel.RelayChannelIndex);
                }
            }
            catch
            {

            }
        }
    }
}
