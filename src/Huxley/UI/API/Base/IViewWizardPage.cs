namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// A page of a wizard view.
    /// </summary>
    public interface IViewWizardPage
    {
        void OnPageActivated(PageActivatedEventArgs args = null);

        void OnPageLeaving(PageLeavingEventArgs args);
    }
}
