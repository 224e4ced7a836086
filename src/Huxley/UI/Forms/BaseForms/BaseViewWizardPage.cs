using System;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Forms.BaseForms
{
    /// <summary>
    /// A page of a BaseViewWizard. The wizard gives it a controller of its own controller's type
    /// on its context, activates it when it is shown and asks it before it is left.
    /// </summary>
    public class BaseViewWizardPage : BaseViewWithRepository, IViewWizardPage
    {
        private string _pageNextButtonText;
        private bool _pageButtonNextEnabled = true;

        /// <summary>
        /// Raised when the page changes the text or state of the wizard's Next button.
        /// </summary>
        public event EventHandler PageButtonsChanged;

        /// <summary>
        /// The page's name in the wizard's list of steps.
        /// </summary>
        public string PageText { get; set; }

        /// <summary>
        /// The text of the Next button while the page is shown; null for the wizard's own.
        /// </summary>
        public string PageNextButtonText
        {
            get { return _pageNextButtonText; }
            set
            {
                _pageNextButtonText = value;
                PageButtonsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool PageButtonNextEnabled
        {
            get { return _pageButtonNextEnabled; }
            set
            {
                _pageButtonNextEnabled = value;
                PageButtonsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public virtual void OnPageActivated(PageActivatedEventArgs args = null)
        {
        }

        /// <summary>
        /// Setting args.Cancel keeps the wizard on this page.
        /// </summary>
        public virtual void OnPageLeaving(PageLeavingEventArgs args)
        {
        }
    }
}
