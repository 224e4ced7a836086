/*
 * Maps each UI error code to fixed user-facing text and carries the code alongside. The text comes
 * from a static table at construction and becomes the exception's Message; GetExceptionAsText
 * returns that same text whatever the product profile, which is what UIViewPresenter's CreateForm
 * shows in its error box.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Enums;

namespace VALNEVIK.Huxley.UI.Framework.Exception
{
    /// <summary>
    /// An error raised by the UI layer, identified by its code.
    /// </summary>
    public class HuxleyUIException : System.Exception
    {
        private static readonly Dictionary<UIExceptionCode, string> Texts = new Dictionary<UIExceptionCode, string>
        {
            { UIExceptionCode.UserRecordNotFound, "The record could not be found." },
            { UIExceptionCode.CouldNotCreate, "The record could not be created." },
            { UIExceptionCode.ControllerCannotFindContainerForContext, "The payment summary information for the current payroll year could not be found. Set up the electronic reporting specification for this payroll year first." },
            { UIExceptionCode.ControllerLookupNotFoundForType, "The list of records could not be loaded." },
            { UIExceptionCode.ControlContainerNotImplementIViewContainterInterface, "The control is not placed in a view." },
            { UIExceptionCode.ERSError_NotCompletelyConfigured, "The electronic reporting specification for this payroll year is not completely set up." },
            { UIExceptionCode.PaymentSummaryCanNotCreatePaymentSummarySpecification, "The payment summary specification for this payroll year could not be created." }
        };

        /// <summary>
        /// A code missing from the table makes the indexer throw KeyNotFoundException before this
        /// exception exists.
        /// </summary>
        public HuxleyUIException(UIExceptionCode exceptionCode)
            : base(Texts[exceptionCode])
        {
            ExceptionCode = exceptionCode;
        }

        public UIExceptionCode ExceptionCode { get; }

        /// <summary>
        /// The text shown to the user for this error.
        /// </summary>
        public string GetExceptionAsText(IUIProductProfile productProfile)
        {
            // The profile is not consulted; the text is the one chosen at construction.
            return Message;
        }
    }
}
