namespace VALNEVIK.Huxley.UI.API.Enums
{
    /// <summary>
    /// Why a view or controller could not go on.
    /// </summary>
    public enum UIExceptionCode
    {
        UserRecordNotFound,
        CouldNotCreate,
        ControllerCannotFindContainerForContext,
        ControllerLookupNotFoundForType,
        ControlContainerNotImplementIViewContainterInterface,
        ERSError_NotCompletelyConfigured,
        PaymentSummaryCanNotCreatePaymentSummarySpecification
    }
}
