/*
 * Shows the preferences window, with a configuration tab and a labels tab built in code and the
 * relay logo. Save uses isEquals to compare the child controls' text with Configurations. If
 * anything differs, Save applies the COM port (reinitialising the serial connection), the channel
 * count, the window title and the logo. It then refreshes the relay channels and the main window.
 * Cancel asks for confirmation only when there are unsaved differences.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using RelayCore;
using System.IO;

namespace RelayUI
{
    /// <summary>
    /// Interaction logic for UiPreferences.xaml
    /// </summary>
    public partial class UiPreferences : Window
    {
        /// <summary>
        /// The tab controls are kept as fields because Save, Cancel and isEquals read their text
        /// boxes directly.
        /// </summary>
        private UiConfigureSettings m_UiConfigureSettings;
        private UiTextLabels m_UiTextLabels;
        public UiPreferences()
        {
            InitializeComponent();
            populateData();
            Owner = RelayController.Controller.GetMainWindow();
        }

        #region Local Methods
        private void populateData()
        {
            m_UiConfigureSettings = new UiConfigureSettings();
            m_UiTextLabels = new UiTextLabels();

            /////////////////Configurations
            TabItem Tab1 = new TabItem();
            Tab1.Content = m_UiConfigureSettings;
            // Tab headers and style come from application resources, so those keys must exist or
            // the lookup fails.
            Tab1.Header = Application.Current.Resources["kConfiguration"].ToString();
            Tab1.Style = (Style)Application.Current.Resources["horizontalTabStyle"];
            tabConfigureSetting.Items.Add(Tab1);

            ////////////// Labels
            TabItem Tab2 = new TabItem();
            Tab2.Content = m_UiTextLabels;
            Tab2.Header = Application.Current.Resources["kLabels"].ToString();
            Tab2.Style = (Style)Application.Current.Resources["horizontalTabStyle"];
            tabConfigureSetting.Items.Add(Tab2);

            // The configured logo is shown if its file exists; otherwise the default image packed
            // with the application is used.
            if (File.Exists(Configurations.RelayLogoPath))
            {
                BitmapImage myBitmapImage1 = new BitmapImage(new System.Uri(Configurations.RelayLogoPath));
                logoImage.ImageSource = myBitmapImage1;
            }
            else
            {
                BitmapImage defaultimageBitmapImage1 = new BitmapImage(new System.Uri(@"pack://application:,,,/Icons/DefaultImage.jpg"));
                logoImage.ImageSource = defaultimageBitmapImage1;
            }
        }
        #endregion

        #region UI Control Event
        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            if (!isEquals())
            {
                // The serial connection is reinitialised only when the COM name changed.
                // RelayComName is set first, so the new name is already stored when Initialize
                // runs.
                if (!string.Equals(Configurations.RelayComName, m_UiConfigureSettings.txtCOMPort.Text))
                {
                    Configurations.RelayComName = m_UiConfigureSettings.txtCOMPort.Text;
                    if (NumatoConnectorUtils.Initialize() != ErrorCodes.kSuccess)
                    {
                        UiMessageManager.ShowMessage("kFailSerialPortInitialization", TypeOfMessage.Error);
                        m_UiConfigureSettings.txtCOMPort.Text = string.Empty;
                        m_UiConfigureSettings.txtCOMPort.SelectAll();
                        return;
                    }
                    // The channel count is stored before GetRelayChannelStates is called.
                    Configurations.NumRelayChannels = Convert.ToInt32(m_UiConfigureSettings.txtNumChannels.Text);
                    NumatoConnectorUtils.GetRelayChannelStates();
                }
                Configurations.NumRelayChannels = Convert.ToInt32(m_UiConfigureSettings.txtNumChannels.Text);
                Configurations.RelayWindowTitle = m_UiTextLabels.txtWindowTitle.Text;
                // The logo file is copied only when the path changed and the file exists. It goes
                // to PathUtils.GetLogoPath(), whose directory is created first, and an existing
                // file there is overwritten.
                if (!string.Equals(m_UiTextLabels.txtLogoFilePath.Text, Configurations.RelayLogoPath))
                {
                    if (File.Exists(m_UiTextLabels.txtLogoFilePath.Text))
                    {
                        FileUtils.CreateDirectory(Path.GetDirectoryName(PathUtils.GetLogoPath()));
                        FileUtils.FileCopy(m_UiTextLabels.txtLogoFilePath.Text, PathUtils.GetLogoPath(),true);
                    }
                }
                // RelayLogoPath receives the path the user typed, not the copy destination.
                Configurations.RelayLogoPath = m_UiTextLabels.txtLogoFilePath.Text;
                // The relay channels are updated only after every value is stored, and then the
                // main window rebuilds its controls from them.
                RelayManager.UpdateRelayChannels();
                RelayController.Controller.GetMainWindow().ReInitializeControls();
            }
            // The window closes whether or not anything changed.
            this.Close();
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Because of the short-circuit, the confirmation appears only when there are changes;
            // any answer other than kSuccess keeps the window open.
            if (!isEquals() && UiMessageManager.ShowMessage("kDiscardConfirm", TypeOfMessage.Confirmation) != ErrorCodes.kSuccess)
                return;
            Close();
        }
        #endregion

        /// <summary>
        /// Returns false at the first field that differs from Configurations. If the channel text
        /// is not a number, Convert throws, the catch swallows it and true is returned. In that
        /// case the remaining fields are not compared, so Save applies nothing and Cancel closes
        /// without asking.
        /// </summary>
        private bool isEquals()
        {
            try
            {
                if (Convert.ToInt32(m_UiConfigureSettings.txtNumChannels.Text.Trim()) != Configurations.NumRelayChannels)
                    return false;
                if (!string.Equals(m_UiTextLabels.txtWindowTitle.Text, Configurations.RelayWindowTitle))
                    return false;
                if (!string.Equals(m_UiConfigureSettings.txtCOMPort.Text, Configurations.RelayComName))
                    return false;
                if (!string.Equals(m_UiTextLabels.txtLogoFilePath.Text, Configurations.RelayLogoPath))
                    return false;
            }
            catch
            {
            }
            return true;
        }
    }
}
