using System.ComponentModel;

namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// Raised on the page being left; setting Cancel keeps the wizard on it.
    /// </summary>
    public class PageLeavingEventArgs : CancelEventArgs
    {
        public PageLeavingEventArgs(IViewWizardPage activatingPage)
        {
            ActivatingPage = activatingPage;
        }

        /// <summary>
        /// The page the wizard is about to show.
        /// </summary>
        public IViewWizardPage ActivatingPage { get; }
    }
}
