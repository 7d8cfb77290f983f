using RelayControllerDatabase;
using RelayUI;
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace RelayCore
{
    /// <summary>
    /// <code>TypeOfMessage</code> indicates the kind of message shown to UI.
    /// </summary>
    /// <remarks>
    /// Enum for message type.
    /// </remarks>
    public enum TypeOfMessage
    {
        /// <summary>
        /// Values are set explicitly, so reordering the members does not change their numbers.
        /// </summary>
        Confirmation = 0,
        Error =1,
    }

    /// <summary>
    /// Enum language for setting.
    /// </summary>
    public enum UILanguage
    {
        /// <summary>
        /// English is the only language and also the enum's default value.
        /// </summary>
        English = 0
    }
}
