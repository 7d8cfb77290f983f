using RelayControllerDatabase;
using System;
using System.Runtime.InteropServices;

namespace RelayCore
{
    /// <summary>
    /// <code>MessageInterface</code> class only has method for sending message to UI
    /// </summary>
    /// <remarks>
    /// This class interact to UI to send message to UI
    /// </remarks>
    interface MessageInterface
    {
        /// <summary>
        /// Gets or sets the message argument1.
        /// </summary>
        /// <value>The message argument1.</value>
        String MessageArgument1 { get; set; }
        /// <summary>
        /// Gets or sets the message argument2.
        /// </summary>
        /// <value>The message argument2.</value>
        String MessageArgument2 { get; set; }
        /// <summary>
        /// Gets or sets the message argument3.
        /// </summary>
        /// <value>The message argument3.</value>
        String MessageArgument3 { get; set; }

        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The <see cref="int"/>.</returns>
        int ShowMessage(String key);
    }

    /// <summary> 
    /// Dll interface of NumatoConnector for allusing Numato's connection.
    /// </summary>
    /// <remarks>
    /// This class is for using <code>NumatoConnector.dll</code>.
    /// This class defines the all needed interfaces for NumatoConnector.
    /// </remarks>
    public static class NumatoConnectorInterface
    {
        /// <summary>
        /// Initializes the specified com port.
        /// </summary>
        /// <param name="comPort">The com port.</param>
        /// <returns>The <see cref="int"/>.</returns>
        [DllImport("NumatoConnector.dll")]
        public static extern int NumatoConnector_Initialize(int comPort);
        /// <summary>
        /// Terminates this instance.
        /// </summary>
        [DllImport("NumatoConnector.dll")]
        public static extern void NumatoConnector_Terminate();
        /// <summary>
        /// Starts the relay.
        /// </summary>
        /// <param name="relayIndex">Index of the relay.</param>
        /// <returns>The <see cref="int"/>.</returns>
        [DllImport("NumatoConnector.dll")]
        public static extern int NumatoConnector_StartRelay(int relayIndex);
        /// <summary>
        /// Stops the relay.
        /// </summary>
        /// <param name="relayIndex">Index of the relay.</param>
        /// <returns>The <see cref="int"/>.</returns>
        [DllImport("NumatoConnector.dll")]
        public static extern int NumatoConnector_StopRelay(int relayIndex);
        /// <summary>
        /// Gets the state of the relay.
        /// </summary>
        /// <param name="relayIndex">Index of the relay.</param>
        /// <returns>The <see cref="bool"/></returns>
        [DllImport("NumatoConnector.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NumatoConnector_GetRelayState(int relayIndex);
    }
}
