/*
 * One relay channel: its index and whether it is currently switched on.
 */
namespace RelayCore
{
    public class RelayChannel
    {
        public int RelayChannelIndex
        {
            get;
            set;
        }

        public bool IsEnable
        {
            get;
            set;
        }
    }
}
