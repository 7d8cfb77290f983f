/*
 * Provides the row for one relay channel, with an on/off toggle, the icon name from RelayManager
 * and the default channel name. Hovering recolours the row and its nested text. The toggle handler
 * starts or stops the channel through NumatoConnectorUtils and records IsEnable only on success;
 * on failure it sets the toggle back. Two flags keep the handler from acting while the row is
 * being built or while it resets the toggle itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RelayCore;

namespace RelayUI
{
    public partial class RelayNameItem : UserControl
    {
        /// <summary>
        /// This is the RelayChannel passed in by the caller; the toggle handler writes IsEnable on
        /// this same object.
        /// </summary>
        private RelayChannel m_RelayChannel;
        /// <summary>
        /// True only while the constructor runs, so setting IsChecked in populateData does not
        /// start or stop the channel.
        /// </summary>
        private bool m_initialize;
        /// <summary>
        /// Set while the handler runs, so the event raised when the handler resets IsChecked itself
        /// is ignored.
        /// </summary>
        private bool m_toggleRecursion;

        public RelayNameItem(RelayChannel relayChannel)
        {
            m_initialize = true;
            m_RelayChannel = relayChannel;
            this.InitializeComponent();
            populateData();
            m_initialize = false;
        }

        private void populateData()
        {
            //Set Toggle button 
            toggleButton.IsChecked = m_RelayChannel.IsEnable;
            txtRelayIcoName.Text = RelayManager.GetRelayIconName(m_RelayChannel.RelayChannelIndex);
            txtRelayChannelName.Text = Constants.kDefaultRelayChannelName;
        }

        private void GridRelayInfo_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Only TextBlocks exactly three Grid levels down from the sender are recoloured; text
            // at other depths or inside other panel types keeps its colours.
            Grid gridRelayItem = (Grid)sender;
            gridRelayItem.Background =(Brush)Application.Current.Resources["bgAppSelectedColor"];
            foreach (var element in gridRelayItem.Children)
            {
                if (element is Grid)
                {
                    foreach (var elem in ((Grid)element).Children)
                    {
                        if (elem is Grid)
                        {
                            foreach (var item in ((Grid)elem).Children)
                            {
                                if (item is TextBlock)
                                {
                                    (item as TextBlock).Foreground = (Brush)Application.Current.Resources["txtFontColor"];
                                    (item as TextBlock).Background = (Brush)Application.Current.Resources["bgAppSelectedColor"];
                                }
                            }
                        }
                    }
                }
            }
        }

        private void GridRelayInfo_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Grid gridRelayItem = (Grid)sender;
            // Mirrors the mouse-enter walk, restoring the app background and the non-focus text
            // colour.
            gridRelayItem.Background = (Brush)Application.Current.Resources["bgAppColor"];
            foreach (var element in gridRelayItem.Children)
            {
                if (element is Grid)
                {
                    foreach (var elem in ((Grid)element).Children)
                    {
                        if (elem is Grid)
                        {
                            foreach (var item in ((Grid)elem).Children)
                            {
                                if (item is TextBlock)
                                {
                                    (item as TextBlock).Foreground = (Brush)Application.Current.Resources["NonFocusTextblockFontColor"];
                                    (item as TextBlock).Background = (Brush)Application.Current.Resources["bgAppColor"];  
                                }
                            }
                        }
                    }
                }
            }
        }

        private void ToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            // The handler branches on IsChecked, so one method covers both turning the channel on
            // and turning it off.
            if (m_initialize || m_toggleRecursion)
                return;
            // Example: StartChannel fails and IsChecked is set back to false. That raises the
            // event again, but the guard returns at once, so StopChannel is not called.
            m_toggleRecursion = true;
            if (toggleButton.IsChecked.Value)
            {
                if (NumatoConnectorUtils.StartChannel(m_RelayChannel.RelayChannelIndex) == ErrorCodes.kSuccess)
                {
                    //Update relay channel data.
                    m_RelayChannel.IsEnable = true;
                }
                else
                {
                    UiMessageManager.ShowMessage("kErrorStartRelayChannel", TypeOfMessage.Error);
                    toggleButton.IsChecked = false;
                }
            }
            else
            {
                if (NumatoConnectorUtils.StopChannel(m_RelayChannel.RelayChannelIndex) == ErrorCodes.kSuccess)
                {
                    //Update relay channel data.
                    m_RelayChannel.IsEnable = false;
                }
                else
                {
                    UiMessageManager.ShowMessage("kErrorStopRelayChannel", TypeOfMessage.Error);
                    toggleButton.IsChecked = true;
                }
            }
            // Cleared only after any reset of IsChecked, so later user clicks are handled again.
            m_toggleRecursion=false;
        }
    }
}
