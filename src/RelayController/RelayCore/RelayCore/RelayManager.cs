/*
 * Keeps the one shared list of relay channels and sizes it to Configurations.NumRelayChannels.
 * Initialize only appends the missing channels. UpdateRelayChannels also trims extra ones and
 * reads the live state of each newly added channel through
 * NumatoConnectorUtils.GetRelayChannelState. GetRelayChannels returns the list object itself, so
 * callers that change it change the shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RelayCore
{
    public static class RelayManager
    {

        /// <summary>
        /// Channels created by this class get a RelayChannelIndex equal to their position in the
        /// list; AddRelayChannel appends whatever it is given.
        /// </summary>
        public static List<RelayChannel> m_relayChannels = new List<RelayChannel>();
        public static void Initialize()
        {
            // Starting from the current Count means repeated calls add only what is missing; with
            // Count 2 and NumRelayChannels 4 it adds indices 2 and 3, and with Count already 4 or
            // more it adds nothing.
            for (int i = m_relayChannels.Count; i < Configurations.NumRelayChannels; i++)
            {
                RelayChannel relayChannel = new RelayChannel();
                relayChannel.RelayChannelIndex = i;
                m_relayChannels.Add(relayChannel);
            }
        }

        public static void UpdateRelayChannels()
        {
            if(m_relayChannels.Count > Configurations.NumRelayChannels)
            {
                // Removes from the end; with Count 4 and NumRelayChannels 2 it calls RemoveAt(3)
                // and then RemoveAt(2), so the lower indices keep their positions.
                for(int i = m_relayChannels.Count; i > Configurations.NumRelayChannels; i--)
                {
                    m_relayChannels.RemoveAt(i-1);
                }
            }
            else if(m_relayChannels.Count < Configurations.NumRelayChannels)
            {
                for (int i = m_relayChannels.Count; i < Configurations.NumRelayChannels; i++)
                {
                    RelayChannel relayChannel = new RelayChannel();
                    relayChannel.RelayChannelIndex = i;
                    // GetRelayChannelState returns false when the query throws, so a channel that
                    // cannot be read starts as off.
                    relayChannel.IsEnable = NumatoConnectorUtils.GetRelayChannelState(i);
                    m_relayChannels.Add(relayChannel);
                }
            }
        }

        public static List<RelayChannel> GetRelayChannels()
        {
            return m_relayChannels;
        }

        public static int GetTotalNumRelayChannels()
        {
            return m_relayChannels.Count;
        }

        public static void AddRelayChannel(RelayChannel relayChannel)
        {
            m_relayChannels.Add(relayChannel);
        }

        /// <summary>
        /// Maps positions 0 to 3 to the letters A to D; any other index, including negative ones,
        /// gets "RE".
        /// </summary>
        public static String GetRelayIconName(int index)
        {
            switch(index)
            {
                case 0:
                    return "A";
                case 1:
                    return "B";
                case 2:
                    return "C";
                case 3:
                    return "D";
                default:
                    return "RE";
            }
        }
    }
}
