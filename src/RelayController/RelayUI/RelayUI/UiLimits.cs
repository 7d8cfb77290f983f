/*
 * Maximum text lengths for input fields; UiTextLabels applies kLimitWindowTitleLength to the
 * window title box.
 */
namespace RelayUI
{
    public class UiLimits
    {
        public const int kLimitStartLength = 16;
        public const int kLimitStopLength = 16;
        public const int kLimitWindowTitleLength = 128;
        public const int kLimitComLength = 4;
        public const int kLimitNumChannelsLength = 1;
    }
}
