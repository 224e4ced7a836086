namespace VALNEVIK.Huxley.UI.API.Enums
{
    /// <summary>
    /// The tab the email defaults view opens on.
    /// </summary>
    public enum EmailDefaultsTabType
    {
        PaySlip
    }
}
