namespace VALNEVIK.Huxley.UI.API.Enums
{
    /// <summary>
    /// The look of a wizard view.
    /// </summary>
    public enum WizardTypes
    {
        Standard,
        Interview97
    }
}
