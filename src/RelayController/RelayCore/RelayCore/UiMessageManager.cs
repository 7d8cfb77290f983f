/*
 * Shows error and confirmation dialogs with text taken from the application's WPF resources.
 * UiMessageManager.ShowMessage picks ErrorMessage or ConfirmationMessage from the TypeOfMessage
 * and hands over up to three format arguments. Each of these builds its text through
 * KeyToMessageMap and shows a modal RelayUI.MessageBox, using resource strings for the title and
 * button captions. The call returns only after the dialog closes. Every call reads
 * Application.Current.Resources, so it needs a running WPF application.
 */
using System;
using System.Linq;
using System.Windows;


namespace RelayCore
{
    class KeyToMessageMap
    {
        /// <summary>
        /// A key that is not in the resources is shown as given, with no formatting. Otherwise the
        /// arguments are counted up to the first null. For example, with arg1 "Relay" and arg2
        /// null, a resource "{0} failed" becomes "Relay failed", and any arg3 is ignored.
        /// </summary>
        public static String GetMessageFromKey(string messageKeyOrVal, MessageInterface messageInterface)
        {
            String message = String.Empty;

            //Checking specail case when the source string was in format value itself like "{0}, it worked".
            if (!Application.Current.Resources.Contains(messageKeyOrVal))
            {
                // Placeholders in a literal are not filled here, so "{0}, it worked" is displayed
                // with its braces.
                message = messageKeyOrVal;
            }
            else
            {
                if (messageInterface.MessageArgument1 == null)
                {
                    // The resource value is cast to String, so a key that maps to a non-string
                    // resource throws here.
                    message = (String)Application.Current.Resources[messageKeyOrVal];
                }
                else if (messageInterface.MessageArgument2 == null)
                {
                    message = String.Format((String)Application.Current.Resources[messageKeyOrVal], messageInterface.MessageArgument1);
                }
                else if (messageInterface.MessageArgument3 == null)
                {
                    message = String.Format((String)Application.Current.Resources[messageKeyOrVal], messageInterface.MessageArgument1, messageInterface.MessageArgument2);
                }
                else
                {
                    message = String.Format((String)Application.Current.Resources[messageKeyOrVal], messageInterface.MessageArgument1, messageInterface.MessageArgument2, messageInterface.MessageArgument3);
                }
            }
            return message;
        }
    }

    /// <summary>
    /// Error dialog with a single OK button; it keeps the three format arguments for
    /// KeyToMessageMap.
    /// </summary>
    class ErrorMessage: RelayCore.MessageInterface
    {
        public String MessageArgument1
        {
            get; set;
        }

        public String MessageArgument2
        {
            get; set;
        }

        public String MessageArgument3
        {
            get; set;
        }
        public ErrorMessage(String arg1, String arg2, String arg3)
        {
            MessageArgument1 = arg1;
            MessageArgument2 = arg2;
            MessageArgument3 = arg3;
        }

        /// <summary>
        /// Returns kSuccess once the dialog closes, no matter how the user closed it.
        /// </summary>
        public int ShowMessage(string messageKeyOrVal)
        {
            string btnOk = (string)Application.Current.Resources["kOk"];
            string title = (string)Application.Current.Resources["kError"];
            string messageInfo = KeyToMessageMap.GetMessageFromKey(messageKeyOrVal, this);

            // The three-string constructor shows only the centre button.
            var errorMessageBox = new RelayUI.MessageBox(title, messageInfo, btnOk);
            errorMessageBox.ErrorImageIcon.Icon = FontAwesome.WPF.FontAwesomeIcon.ExclamationTriangle;
            errorMessageBox.ShowDialog();
            return ErrorCodes.kSuccess;
        }
    }

    /// <summary>
    /// Confirmation dialog with Yes and No buttons, answering with a return code that the caller
    /// compares against kSuccess.
    /// </summary>
    class ConfirmationMessage : RelayCore.MessageInterface
    {
        public String MessageArgument1
        {
            get; set;
        }

        public String MessageArgument2
        {
            get; set;
        }

        public String MessageArgument3
        {
            get; set;
        }

        public ConfirmationMessage(String arg1, String arg2, String arg3)
        {
            MessageArgument1 = arg1;
            MessageArgument2 = arg2;
            MessageArgument3 = arg3;
        }

        /// <summary>
        /// The Yes caption goes on the left button and No on the right, which the later ButtonLeft
        /// check relies on.
        /// </summary>
        public int ShowMessage(string messageKeyOrVal)
        {
            string btnYes = (string)Application.Current.Resources["kYes"];
            string btnNo = (string)Application.Current.Resources["kNo"];
            string title = (string)Application.Current.Resources["kConfirmation"];
            string messageInfo = KeyToMessageMap.GetMessageFromKey(messageKeyOrVal, this);

            var confirmationMessageBox = new RelayUI.MessageBox(title, messageInfo, btnYes, btnNo);
            confirmationMessageBox.ErrorImageIcon.Icon = FontAwesome.WPF.FontAwesomeIcon.QuestionCircleOutline;
            confirmationMessageBox.ShowDialog();
            // A click on No records ButtonRight and so returns kMessageConfirmationCancel; a click
            // on Yes records ButtonLeft and returns kSuccess.
            if (confirmationMessageBox.ButtonClicked() != RelayUI.Button.ButtonLeft)
            {
                return ErrorCodes.kMessageConfirmationCancel;
            }

            return ErrorCodes.kSuccess;
        }
    }

    //Centralize the UI messages.
    public static class UiMessageManager
    {
        /// <summary>
        /// Arguments must be supplied in order, because a null arg1 stops arg2 and arg3 from being
        /// used.
        /// </summary>
        public static int ShowMessage(String messageKeyOrValue, TypeOfMessage typeOfMessage, String arg1 = null, String arg2 = null, String arg3 = null)
        {
            MessageInterface messageInterface = null;
            switch (typeOfMessage)
            {
                case TypeOfMessage.Confirmation:
                    messageInterface = new ConfirmationMessage(arg1, arg2, arg3);
                    break;
                case TypeOfMessage.Error:
                    messageInterface = new ErrorMessage(arg1, arg2, arg3);
                    break;
                // TypeOfMessage values other than Confirmation and Error show nothing and fall
                // through to kSuccess.
                default:
                    break;
            }
            if (messageInterface != null)
            {
                return messageInterface.ShowMessage(messageKeyOrValue);
            }
            return ErrorCodes.kSuccess;
        }
    }
}
