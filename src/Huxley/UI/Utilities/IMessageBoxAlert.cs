using System.Windows.Forms;

namespace VALNEVIK.Huxley.UI.Utilities
{
    /// <summary>
    /// Shows a message to the user and returns the button chosen.
    /// </summary>
    public interface IMessageBoxAlert
    {
        DialogResult Show(MessageBoxAlertType type, string message);

        DialogResult Show(MessageBoxAlertType type, string message, string caption);

        DialogResult Show(MessageBoxAlertType type, string message, MessageBoxAlertButtons buttons);

        DialogResult Show(MessageBoxAlertType type, string message, string caption, MessageBoxAlertButtons buttons);
    }
}
