namespace VALNEVIK.Huxley.UI.Utilities
{
    /// <summary>
    /// The buttons a message shows. Yes is a single acknowledging button.
    /// </summary>
    public enum MessageBoxAlertButtons
    {
        OK,
        Yes,
        YesNo,
        RetryCancel
    }
}
