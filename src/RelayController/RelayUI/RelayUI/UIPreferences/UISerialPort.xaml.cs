/*
 * Asks for the relay COM port name and opens the serial connection with it. If a name is already
 * configured, the box is filled in and the title switches to the verify text. OK or Return stores
 * the name and calls NumatoConnectorUtils.Initialize. On success the window closes, the channel
 * states are read, and the main window updates its port display and controls. On failure an error
 * is shown and the box is cleared. Closing the window any other way is forwarded to the main
 * window's CloseWindowhandler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RelayCore;
using System.ComponentModel;
namespace RelayUI
{
    /// <summary>
    /// Interaction logic for UISerialPort.xaml
    /// </summary>
    public partial class UISerialPort : Window
    {
        /// <summary>
        /// Stays true until the port opens, so only a close from elsewhere is forwarded to the main
        /// window.
        /// </summary>
        private bool m_AppCloseEvent = true;
        public UISerialPort()
        {
            InitializeComponent();
            Owner = RelayController.Controller.GetMainWindow();
            if (!string.IsNullOrEmpty(Configurations.RelayComName))
            {
                txtCOMPort.Text = Configurations.RelayComName;
                txtComTitle.Text = Application.Current.Resources["kVerifySerialPort"].ToString();
            }
        }

        #region UI control event
        private void text_GotFocus(object sender, RoutedEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void eventForDisableSpaceKey(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
                e.Handled = true;
        }

        private void unableCopyAndPaste(object sender, System.Windows.DataObjectPastingEventArgs e)
        {
            e.Handled = true;
        }

        void textBox_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Return tries the port at once. Keys that StringUtils.HasNumericKey accepts pass and
        /// every other key is marked handled.
        /// </summary>
        void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                updateCOMPort();
                return;
            }
            else if (StringUtils.HasNumericKey(e.Key))
            {
                e.Handled = false;  //Numeric Key pressed; Process the following KeyDown event
            }
            else
            {
                e.Handled = true;  //Non the above keys were pressed; Do not process the following
            }
        }

        private void text_GotFocus(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void Button_Ok_Click(object sender, RoutedEventArgs e)
        {
            updateCOMPort();
        }

        private void updateCOMPort()
        {
            // The name is stored before Initialize is called, and it stays stored even when
            // initialisation fails.
            Configurations.RelayComName = txtCOMPort.Text;
            if (NumatoConnectorUtils.Initialize() == ErrorCodes.kSuccess)
            {
                // Cleared before Close so Window_Closing does not forward this close to the main
                // window.
                m_AppCloseEvent = false;
                Close();
                // Channel states are read only after a successful Initialize, and before the main
                // window refreshes its port display and controls.
                NumatoConnectorUtils.GetRelayChannelStates();
                RelayController.Controller.GetMainWindow().UpdateSerialPortNumber();
                RelayController.Controller.GetMainWindow().ReInitializeControls();
            }
            else
            {
                UiMessageManager.ShowMessage("kFailSerialPortInitialization", TypeOfMessage.Error);
                // The box is emptied and selected so the user can type another port right away.
                txtCOMPort.Text = string.Empty;
                txtCOMPort.SelectAll();
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (m_AppCloseEvent)
            {
                RelayController.Controller.GetMainWindow().CloseWindowhandler(e);
            }
        }

        #endregion
    }
}
