/*
 * User control for editing the window title and logo path, filled from Configurations when it is
 * constructed. Edits are applied when a box loses focus or on Enter, and both routes go through
 * updateTextBox. Only the logo path has a check: a path to a missing file reverts to the
 * configured one. Browse puts a chosen PNG path into the box, and Remove clears it. None of these
 * handlers writes back to Configurations.
 */
using Microsoft.Win32;
using RelayCore;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RelayUI
{
    /// <summary>
    /// Interaction logic for UiTextLabels.xaml
    /// </summary>
    public partial class UiTextLabels : UserControl
    {
        public UiTextLabels()
        {
            InitializeComponent();
            // InitializeComponent must run first because it creates the text boxes; the length
            // limit is set before the text is filled in.
            setTextBoxLimits();
            populateData();
        }

        private void populateData()
        {
            txtWindowTitle.Text = Configurations.RelayWindowTitle;
            txtLogoFilePath.Text = Configurations.RelayLogoPath;
        }

        private void setTextBoxLimits()
        {
            txtWindowTitle.MaxLength = UiLimits.kLimitWindowTitleLength;
        }

        /// <summary>
        /// Dispatches on the control's Name, so these strings must match the names given to the
        /// text boxes; a box with any other name is ignored.
        /// </summary>
        private void updateTextBox(TextBox textBox)    
        {
            if(string.Equals(textBox.Name, "txtRelayStartName"))
            {
                // updateRelayStartLabel, updateRelayStopLabel and updateWindowTitle have empty
                // bodies, so only the logo path box changes anything.
                updateRelayStartLabel();
            }
            else if (string.Equals(textBox.Name, "txtRelayStopName"))
            {
                updateRelayStopLabel();
            }
            else if (string.Equals(textBox.Name, "txtWindowTitle"))
            {
                updateWindowTitle();
            }
            else if (string.Equals(textBox.Name, "txtLogoFilePath"))
            {
                updateLogoFilePath();
            }
        }

        private void updateRelayStopLabel()
        {
        }

        private void updateRelayStartLabel()
        {
        }

        private void updateWindowTitle()
        {
        }

        private void updateLogoFilePath()
        {
            // Any text that is not an existing file, including an empty string, is replaced by
            // Configurations.RelayLogoPath. For example, after Remove clears the box, leaving it
            // or pressing Enter in it restores the configured path.
            if (!System.IO.File.Exists(txtLogoFilePath.Text))
            {
                txtLogoFilePath.Text = Configurations.RelayLogoPath;
            }
        }
        private void textBox_LostFocus(object sender, RoutedEventArgs e)
        {
            updateTextBox((TextBox)sender);
        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Return)
            {
                updateTextBox((TextBox)sender);
            }
        }

        /// <summary>
        /// Handles mouse-button focus events; the RoutedEventArgs overload below does the same for
        /// keyboard focus. Both select all the text so the next typing replaces it.
        /// </summary>
        private void text_GotFocus(object sender, MouseButtonEventArgs e) {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Marks Space key presses in the box as handled.
        /// </summary>
        private void EventForDisableSpaceKey(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
                e.Handled = true;
        }

        /// <summary>
        /// Marks every paste event handled without looking at the pasted data.
        /// </summary>
        private void unableCopyAndPaste(object sender, DataObjectPastingEventArgs e)
        {
            e.Handled = true;
        }

        private void BtnBrowse_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The filter from SupportedFormat limits the dialog to PNG files.
            openFileDialog.Filter = SupportedFormat.GetSupportedFileList();
            bool ? dialogResults = openFileDialog.ShowDialog();
            // ShowDialog returns a nullable bool, and only true means the user confirmed a file;
            // cancel leaves the box unchanged.
            if (dialogResults == true)
            {
                if (!string.IsNullOrWhiteSpace(openFileDialog.FileName))
                {
                    txtLogoFilePath.Text = openFileDialog.FileName;
                }
            }
        }

        private void text_GotFocus(object sender, RoutedEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void BtnRemove_Click(object sender, RoutedEventArgs e)
        {
            txtLogoFilePath.Text = string.Empty;
        }
    }
}
