/*
 * The four- and three-argument Show overloads fill in missing parts and all end in the
 * five-argument Show, which puts in the default caption and calls Presenter. When no buttons are
 * given, they follow from the type. The IMessageBoxAlert members forward to the same static
 * methods, so instances and static callers share one Presenter and one set of defaults. The
 * default Presenter turns the type into an icon and the buttons into WinForms buttons.
 */
using System;
using System.Windows.Forms;

namespace VALNEVIK.Huxley.UI.Utilities
{
    /// <summary>
    /// Message boxes. Every message goes through <see cref="Presenter"/>, which shows a real
    /// message box unless it is replaced (tests set it to record the message and give an answer).
    /// </summary>
    public class MessageBoxAlert : IMessageBoxAlert
    {
        /// <summary>
        /// This caption is used whenever the caption is null or empty, including in the overloads
        /// that take no caption.
        /// </summary>
        private const string DefaultCaption = "Payment Summaries";

        /// <summary>
        /// Shows the message (type, text, caption, buttons, owner) and returns the answer.
        /// </summary>
        public static Func<MessageBoxAlertType, string, string, MessageBoxAlertButtons, IWin32Window, DialogResult> Presenter { get; set; } = ShowMessageBox;

        public static DialogResult Show(MessageBoxAlertType type, string message)
        {
            return Show(type, message, null, DefaultButtons(type), null);
        }

        public static DialogResult Show(MessageBoxAlertType type, string message, string caption)
        {
            return Show(type, message, caption, DefaultButtons(type), null);
        }

        public static DialogResult Show(MessageBoxAlertType type, string message, MessageBoxAlertButtons buttons)
        {
            return Show(type, message, null, buttons, null);
        }

        public static DialogResult Show(MessageBoxAlertType type, string message, string caption, MessageBoxAlertButtons buttons)
        {
            return Show(type, message, caption, buttons, null);
        }

        /// <summary>
        /// Every overload and every interface member ends here; this is the only overload that
        /// passes an owner other than null.
        /// </summary>
        public static DialogResult Show(MessageBoxAlertType type, string message, string caption, MessageBoxAlertButtons buttons, IWin32Window owner)
        {
            return Presenter(type, message, string.IsNullOrEmpty(caption) ? DefaultCaption : caption, buttons, owner);
        }

        public static DialogResult ShowErrorMessage(string message)
        {
            return Show(MessageBoxAlertType.Error, message);
        }

        /// <summary>
        /// The explicit interface members only forward to the static overloads, so replacing
        /// Presenter affects calls made through the interface too.
        /// </summary>
        DialogResult IMessageBoxAlert.Show(MessageBoxAlertType type, string message)
        {
            return Show(type, message);
        }

        DialogResult IMessageBoxAlert.Show(MessageBoxAlertType type, string message, string caption)
        {
            return Show(type, message, caption);
        }

        DialogResult IMessageBoxAlert.Show(MessageBoxAlertType type, string message, MessageBoxAlertButtons buttons)
        {
            return Show(type, message, buttons);
        }

        DialogResult IMessageBoxAlert.Show(MessageBoxAlertType type, string message, string caption, MessageBoxAlertButtons buttons)
        {
            return Show(type, message, caption, buttons);
        }

        /// <summary>
        /// Only YesNo and Question default to Yes/No buttons. For example, Warning with no buttons
        /// gets OK.
        /// </summary>
        private static MessageBoxAlertButtons DefaultButtons(MessageBoxAlertType type)
        {
            return type == MessageBoxAlertType.YesNo || type == MessageBoxAlertType.Question
                ? MessageBoxAlertButtons.YesNo
                : MessageBoxAlertButtons.OK;
        }

        private static DialogResult ShowMessageBox(MessageBoxAlertType type, string message, string caption, MessageBoxAlertButtons buttons, IWin32Window owner)
        {
            MessageBoxIcon icon;
            // Question and YesNo get the question icon, Warning gets the warning icon, and Stop
            // and Error get the error icon; OK, Message, Information and any other value fall to
            // the information icon.
            switch (type)
            {
                case MessageBoxAlertType.Question:
                case MessageBoxAlertType.YesNo:
                    icon = MessageBoxIcon.Question;
                    break;
                case MessageBoxAlertType.Warning:
                    icon = MessageBoxIcon.Warning;
                    break;
                case MessageBoxAlertType.Stop:
                case MessageBoxAlertType.Error:
                    icon = MessageBoxIcon.Error;
                    break;
                default:
                    icon = MessageBoxIcon.Information;
                    break;
            }
            // YesNo and RetryCancel map directly, while OK, Yes and any other value show a single
            // OK button.
            var boxButtons = buttons == MessageBoxAlertButtons.YesNo ? MessageBoxButtons.YesNo
                : buttons == MessageBoxAlertButtons.RetryCancel ? MessageBoxButtons.RetryCancel
                : MessageBoxButtons.OK;
            var result = MessageBox.Show(owner, message, caption, boxButtons, icon);
            // With Yes buttons, pressing the single OK button is reported as Yes, so a caller that
            // asked for Yes can test for Yes; other answers pass through unchanged.
            return buttons == MessageBoxAlertButtons.Yes && result == DialogResult.OK ? DialogResult.Yes : result;
        }
    }
}
