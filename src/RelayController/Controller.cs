using RelayControllerDatabase;
using RelayCore;
using RelayUI;
using System.Linq;
using System.Windows.Threading;

namespace RelayController
{
    /// <summary>
    /// <code>Controller</code> class handles application execution.
    /// </summary>
    /// <remarks>
    /// This class parses user action from UI and handles the execution of each user actions
    /// </remarks>
    class Controller
    {
        /// <summary>
        /// Held statically so any caller can reach the window through GetMainWindow; it stays null
        /// until Initialize runs.
        /// </summary>
        private static MainWindow m_mainWindowHandle;

        /// <summary>
        /// Gets the MainWindow.
        /// </summary>
        /// <returns>The <see cref="MainWindow"/>.</returns>
        public static MainWindow GetMainWindow()
        {
            return m_mainWindowHandle;
        }
        /// <summary>
        /// Initialize Application.
        /// </summary>
        public static void Initialize(MainWindow mainWindow)
        {
            // Stored before loading and relay setup, so the window is already available to
            // GetMainWindow during those steps.
            m_mainWindowHandle = mainWindow;
            DatabaseManager.LoadDatabase();
            // Relay Initialize
            RelayManager.Initialize();
        }

        /// <summary>
        /// Terminates the Application.
        /// </summary>
        public static void Terminate()
        {
            // Destruct all relays
            NumatoConnectorUtils.Terminate();

            // Saved only after the relay connection has been terminated.
            DatabaseManager.SaveDatabase();
        }
    }
}
