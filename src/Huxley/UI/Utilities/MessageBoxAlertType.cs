namespace VALNEVIK.Huxley.UI.Utilities
{
    /// <summary>
    /// The kind of message: decides the icon and, when no buttons are given, the buttons.
    /// </summary>
    public enum MessageBoxAlertType
    {
        OK,
        Message,
        Information,
        Question,
        YesNo,
        Warning,
        Stop,
        Error
    }
}
