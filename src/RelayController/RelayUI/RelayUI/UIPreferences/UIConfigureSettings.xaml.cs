/*
 * Provides the settings panel for the relay channel count and the COM port name, which the
 * preferences window hosts and reads directly through txtNumChannels and txtCOMPort. The
 * constructor fills both boxes from Configurations and then sets their length caps. The arrow
 * buttons step the count inside Limits. Key, paste and space handlers restrict what can be typed.
 * Return or losing focus sends the box through updateTextBox, which clamps the channel count.
 * Nothing here writes back to Configurations.
 */
using RelayCore;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RelayUI
{
    /// <summary>
    /// Interaction logic for uiConfigureSettings.xaml
    /// </summary>
    public partial class UiConfigureSettings : UserControl
    {
        public UiConfigureSettings()
        {
            InitializeComponent();
            populateData();
            setTextBoxLimits();
        }

        /// <summary>
        /// MaxLength only limits typed input, so values assigned in code are not cut to these
        /// lengths.
        /// </summary>
        private void setTextBoxLimits()
        {
            txtNumChannels.MaxLength = UiLimits.kLimitNumChannelsLength;
            txtCOMPort.MaxLength = UiLimits.kLimitComLength;
        }

        private void populateData()
        {
            txtNumChannels.Text = Configurations.NumRelayChannels.ToString();
            txtCOMPort.Text = Configurations.RelayComName;
        }

        #region UI Control Events
        private void BtnNumChannelIncrease_Click(object sender, RoutedEventArgs e)
        {
            // The step is bounded by Limits: when the text already equals kMaxNumRelayChannels,
            // the same value is written back unchanged.
            int nChannels = Convert.ToInt32(txtNumChannels.Text.Trim());
            if (nChannels < Limits.kMaxNumRelayChannels)
                ++nChannels;
            txtNumChannels.Text = nChannels.ToString();
        }

        private void BtnNumChannelDecrease_Click(object sender, RoutedEventArgs e)
        {
            int nChannels = Convert.ToInt32(txtNumChannels.Text.Trim());
            if (nChannels > Limits.kMinNumRelayChannels)
                --nChannels;
            txtNumChannels.Text = nChannels.ToString();
        }

        /// <summary>
        /// This overload handles the routed focus event and the MouseButtonEventArgs overload below
        /// handles clicks; both select the whole text so new input replaces it.
        /// </summary>
        private void text_GotFocus(object sender, RoutedEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void eventForDisableSpaceKey(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
                e.Handled = true;
        }

        private void textBox_LostFocus(object sender, RoutedEventArgs e)
        {
            updateTextBox((TextBox)sender);
        }

        /// <summary>
        /// Both text boxes share these handlers, so the sender's Name picks the update to run; a
        /// box with any other name does nothing.
        /// </summary>
        private void updateTextBox(TextBox textBox)
        {
            if (string.Equals(textBox.Name, txtNumChannels.Name))
            {
                updateNumChannels();
                return;
            }
            else if (string.Equals(textBox.Name, txtCOMPort.Name))
            {
                updateCOMPort();
                return;
            }
        }

        private void text_GotFocus(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Return commits the value at once. A key passes only if StringUtils.HasNumericKey accepts
        /// it and the box is one of the two named boxes; every other key is marked handled so the
        /// box ignores it.
        /// </summary>
        void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                updateTextBox((TextBox)sender);
                return;
            }
            else if (StringUtils.HasNumericKey(e.Key) && isAllowNumericChar((TextBox)sender))
            {
                e.Handled = false;  //Numeric Key pressed; Process the following KeyDown event
                return;
            }
            else
            {
                e.Handled = true;  //Non the above keys were pressed; Do not process the following
                return;
            }
        }

        private bool isAllowNumericChar(TextBox textBox)
        {
            if (string.Equals(textBox.Name, txtNumChannels.Name))
                return true;
            else if (string.Equals(textBox.Name, txtCOMPort.Name))
                return true;
            return false;
        }

        private void updateNumChannels()
        {
            int nChannels;
            // Text that is not an integer counts as 0 and is then clamped like any other number; a
            // value already in range is left exactly as typed.
            if (!int.TryParse(txtNumChannels.Text.Trim(), out nChannels))
                nChannels = 0;

            // Example: if the typed number is below kMinNumRelayChannels the text becomes that
            // minimum, and if it is above kMaxNumRelayChannels it becomes that maximum.
            if(nChannels<Limits.kMinNumRelayChannels)
                txtNumChannels.Text= Limits.kMinNumRelayChannels.ToString();
            if (nChannels > Limits.kMaxNumRelayChannels)
                txtNumChannels.Text= Limits.kMaxNumRelayChannels.ToString();
        }

        private void updateCOMPort()
        {

        }

        //Disable copy and paste
        private void unableCopyAndPaste(object sender, System.Windows.DataObjectPastingEventArgs e)
        {
            // Marking the paste as handled cancels it, so text can enter only through the filtered
            // keys.
            e.Handled = true;
        }

        #endregion
    }
}
