using RelayController;
using RelayCore;
using System.Windows;
using System.Windows.Controls;

namespace RelayUI
{
    /// <summary>
    /// This enum <code>Button</code> is used to indicate which side of button is 
    /// pressed.
    /// </summary>
    /// <remarks>
    /// This enum indicates the button type for strat, shutdown and restart.
    /// </remarks>
    public enum Button
    {
        /// <summary>
        /// Values run from 0 to 2 in left-to-right order, and ButtonLeft is the default value.
        /// </summary>
        ButtonLeft = 0,
        ButtonCenter = 1,
        ButtonRight = 2
    }
}
