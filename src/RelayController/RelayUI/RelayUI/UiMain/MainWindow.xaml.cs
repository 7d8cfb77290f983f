/*
 * Main window that shows one tab per relay channel, together with the window title, serial port
 * and logo taken from Configurations. The constructor builds the controls from RelayManager's
 * channel list and hooks Activated. On the first activation it prompts for the server folder or
 * the serial port. ReInitializeControls is public and rebuilds everything from scratch. Closing
 * asks for confirmation, and a Yes terminates the controller before shutting the application down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RelayUI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holds one RelayNameItem per channel in the same order as the tabs; it is cleared and
        /// refilled by ReInitializeControls.
        /// </summary>
        private List<RelayNameItem> m_relayItemsList;
        /// <summary>
        /// Activated fires every time the window gains focus, so this flag lets initializedServer
        /// prompt only once.
        /// </summary>
        private bool m_firstTimeLoading = true;
        public MainWindow()
        {
            InitializeComponent();
            RelayController.Controller.Initialize(this);
            initializeUI();

            // Subscribed after the controls are built, so the first activation sees a complete
            // window.
            this.Activated += MainWindow_Activated;
        }

        

        private void MainWindow_Activated(object sender, EventArgs e)
        {
            initializedServer();
        }

        private void MainWindow_Closing(object sender, CancelEventArgs e)
        {
            // Any result other than kSuccess, such as the user choosing No, cancels the close and
            // keeps the application running.
            if(RelayCore.UiMessageManager.ShowMessage("kAppClose", RelayCore.TypeOfMessage.Confirmation) != RelayCore.ErrorCodes.kSuccess)
            {
                e.Cancel = true;    
            }
            else
            {
                RelayController.Controller.Terminate();
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Same confirm-then-shutdown logic as MainWindow_Closing, for callers that hold their own
        /// CancelEventArgs.
        /// </summary>
        public void CloseWindowhandler(CancelEventArgs e)
        {
            if (RelayCore.UiMessageManager.ShowMessage("kAppClose", RelayCore.TypeOfMessage.Confirmation) != RelayCore.ErrorCodes.kSuccess)
            {
                e.Cancel = true;
            }
            else
            {
                RelayController.Controller.Terminate();
                Application.Current.Shutdown();
            }
        }

        private void BtnConfig_Click(object sender, RoutedEventArgs e)
        {
            UiPreferences uiPreferences = new UiPreferences();
            // ShowDialog blocks here until the preferences window closes.
            uiPreferences.ShowDialog();
        }

        private void initializeUI()
        {
            initializeMembers();
            ReInitializeControls();
        }
        private void initializeMembers()
        {
            m_relayItemsList = new List<RelayNameItem>();
        }



        public void ReInitializeControls()
        {
            // Both collections are cleared first so that a repeated call does not duplicate tabs;
            // tab i then matches m_relayItemsList[i] and channel i.
            tabRelayPanel.Items.Clear();
            m_relayItemsList.Clear();
            foreach(RelayCore.RelayChannel relayChannel in RelayCore.RelayManager.GetRelayChannels()) 
            {
                RelayNameItem relayNameItem = new RelayNameItem(relayChannel);
                m_relayItemsList.Add(relayNameItem);
                TabItem tabItem = new TabItem();
                tabItem.Header = relayNameItem;
                tabRelayPanel.Items.Add(tabItem);
            }
            this.Title = RelayCore.Configurations.RelayWindowTitle;
            UpdateSerialPortNumber();
            // When the configured logo file does not exist, including when the path is empty, the
            // packaged default image is used.
            if (System.IO.File.Exists(RelayCore.Configurations.RelayLogoPath))
            {
                System.Windows.Media.Imaging.BitmapImage logo = new System.Windows.Media.Imaging.BitmapImage(new Uri(RelayCore.Configurations.RelayLogoPath));
                logoImage.ImageSource = logo;
            }
            else
            {
                System.Windows.Media.Imaging.BitmapImage defaultImage = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Icons/DefaultImage.jpg"));
                logoImage.ImageSource = defaultImage;
            }
        }

        public void UpdateSerialPortNumber()
        {
            txtSerialPort.Text = RelayCore.Configurations.RelayComName;
        }

        /// <summary>
        /// Prompt the navigator server location and serial port settings from the user. 
        /// </summary>
        private void initializedServer()
        {
            // The flag is cleared before any dialog opens, because closing a modal dialog
            // reactivates this window and fires Activated again; setting it afterwards would
            // prompt a second time.
            if(m_firstTimeLoading)
            {
                m_firstTimeLoading = false;
                // An invalid server folder opens the server dialog; the serial port dialog is
                // shown from here only when the folder is already valid.
                if(!RelayCore.Configurations.IsValidNavigatorServerPath(RelayCore.Configurations.NavigatorServerPath))
                {
                    UiNavigatorServer uINavigatorServer = new UiNavigatorServer();
                    uINavigatorServer.ShowDialog();
                }
                else
                {
                    UISerialPort uISerialPort = new UISerialPort();
                    uISerialPort.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Copies this window's own toggleButton state, including null, into every item's toggle,
        /// regardless of which control raised the event.
        /// </summary>
        private void ToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            // Each item starts or stops its own relay, and shows its own error.
            foreach (RelayNameItem relayNameItem in m_relayItemsList)
            {
                relayNameItem.toggleButton.IsChecked = toggleButton.IsChecked;
            }
        }

        private void GridRelayInfo_MouseEnter(object sender, MouseEventArgs e)
        {
            Grid grid = (Grid) sender;
            // Hover highlight: the grid and the channel name text take the selected background;
            // MouseLeave puts back the normal brushes.
            grid.Background = (Brush)Application.Current.Resources["bgAppSelectedColor"];
            txtRelayChannelName.Foreground = (Brush)Application.Current.Resources["txtFontColor"];
            txtRelayChannelName.Background = (Brush)Application.Current.Resources["bgAppSelectedColor"];
        }

        private void GridRelayInfo_MouseLeave(object sender, MouseEventArgs e)
        {
            Grid grid = (Grid)sender;
            grid.Background = (Brush)Application.Current.Resources["bgAppColor"];
            txtRelayChannelName.Foreground = (Brush)Application.Current.Resources["NonFocusTextblockFontColor"];
            txtRelayChannelName.Background = (Brush)Application.Current.Resources["bgAppColor"];
        }
    }
}
