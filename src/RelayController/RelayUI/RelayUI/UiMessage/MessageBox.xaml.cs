/*
 * Modal dialog that shows either one centred button or a left and right pair, depending on the
 * constructor used. Each click records which button was pressed and closes the window, and the
 * caller reads ButtonClicked after ShowDialog returns. When Controller.GetMainWindow returns a
 * window, that window becomes the owner.
 */
using System.Windows;
using System.Windows.Controls;

namespace RelayUI
{
    /// <summary>
    /// Interaction logic for MessageBox.xaml
    /// </summary>
    public partial class MessageBox : Window
    {
        /// <summary>
        /// Set only by the click handlers; if the dialog is closed some other way, it keeps the
        /// default value of the Button enum.
        /// </summary>
        Button m_ButtonClicked;

        public MessageBox()
        {
            InitializeComponent();
        }

        public MessageBox(string title, string messageInfo, string btnLeftText, string btnRightText)
        {
            InitializeComponent();
            txtDialogTitle.Text = title;
            txtMessage.Text = messageInfo;
            btnLeft.Visibility = Visibility.Visible;
            btnLeft.Content = btnLeftText;
            btnRight.Visibility = Visibility.Visible;
            btnRight.Content = btnRightText;
            // Moves the two-button row to the right edge; the one-button layout keeps its default
            // alignment.
            wrapButton.HorizontalAlignment = HorizontalAlignment.Right;
            // Dialogs shown while GetMainWindow returns null get no owner.
            if (RelayController.Controller.GetMainWindow() != null)
            {
                this.Owner = RelayController.Controller.GetMainWindow();
            }
        }

        public MessageBox(string title, string messageInfo, string btnCenterText)
        {
            InitializeComponent();
            txtDialogTitle.Text = title;
            txtMessage.Text = messageInfo;
            btnCenter.Visibility = Visibility.Visible;
            btnCenter.Content = btnCenterText;
            if (RelayController.Controller.GetMainWindow() != null)
            {
                this.Owner = RelayController.Controller.GetMainWindow();
            }
        }

        /// <summary>
        /// Meaningful only after the dialog has closed, since the click handlers set the value just
        /// before calling Close.
        /// </summary>
        public Button ButtonClicked()
        {
            return m_ButtonClicked;
        }
        private void BtnLeft_Click(object sender, RoutedEventArgs e)
        {
            m_ButtonClicked = Button.ButtonLeft;
            Close();
        }

        private void BtnCenter_Click(object sender, RoutedEventArgs e)
        {
            m_ButtonClicked = Button.ButtonCenter;
            Close();
        }

        private void BtnRight_Click(object sender, RoutedEventArgs e)
        {
            m_ButtonClicked = Button.ButtonRight;
            Close();
        }
    }
}
