/*
 * Asks for the navigator server path, typed or picked with a folder browser. The Next button or
 * Return checks it with Configurations.IsValidNavigatorServerPath. A valid path closes this
 * window, is stored, and opens UISerialPort as a modal dialog. An invalid path shows an error and
 * clears the box. Closing the window any other way hands the close to the main window's
 * CloseWindowhandler, and m_AppCloseEvent tells the two cases apart.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System;
using RelayCore;
using System.ComponentModel;
namespace RelayUI
{
    /// <summary>
    /// Interaction logic for NavServerPath.xaml
    /// </summary>
    public partial class UiNavigatorServer : Window
    {
        /// <summary>
        /// Stays true until a valid path is accepted, so only a close from elsewhere is forwarded
        /// to the main window.
        /// </summary>
        private bool m_AppCloseEvent = true;
        public UiNavigatorServer()
        {
            InitializeComponent();
            // The main window owns this dialog, so it sits above that window.
            Owner = RelayController.Controller.GetMainWindow();
        }

        #region Ui control event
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
        /// Return submits the path. Keys that StringUtils.HasNumericKey accepts are let through and
        /// all other keys are marked handled.
        /// </summary>
        void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                updateNavigatorServerPath();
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

        #endregion

        private void btnNextClick(object sender, RoutedEventArgs e)
        {
            updateNavigatorServerPath();
        }

        private void updateNavigatorServerPath()
        {
            if (Configurations.IsValidNavigatorServerPath(txtNavigatorServer.Text))
            {
                // Cleared before Close so Window_Closing does not forward this close to the main
                // window.
                m_AppCloseEvent = false;
                Close();
                // The path is saved after this window closes. ShowDialog then blocks here until
                // the serial port dialog is closed.
                Configurations.NavigatorServerPath = txtNavigatorServer.Text;
                UISerialPort uiSerialPort = new UISerialPort();
                uiSerialPort.ShowDialog();
                
            }
	        else
            {
                // The message key is resolved by UiMessageManager; the box is then emptied and
                // selected so the next input starts fresh.
                UiMessageManager.ShowMessage("kErrorInitializedNavigatorServer", TypeOfMessage.Error);
                txtNavigatorServer.Text = string.Empty;
                txtNavigatorServer.SelectAll();
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (m_AppCloseEvent)
            {
                // The CancelEventArgs is passed on, so the main window's handler acts on this same
                // close.
                RelayController.Controller.GetMainWindow().CloseWindowhandler(e);
            }
        }

        private void BtnBrowse_Click(object sender, RoutedEventArgs e)
        {
            // Uses the Windows Forms folder browser; the text box changes only when the user
            // confirms with OK.
            System.Windows.Forms.FolderBrowserDialog fDialog = new System.Windows.Forms.FolderBrowserDialog();
            if (fDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtNavigatorServer.Text = fDialog.SelectedPath;
            }
        }
    }
}
