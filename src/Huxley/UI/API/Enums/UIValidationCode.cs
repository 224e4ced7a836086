namespace VALNEVIK.Huxley.UI.API.Enums
{
    /// <summary>
    /// Checks made on the UI side; a result from a business rule carries None.
    /// </summary>
    public enum UIValidationCode
    {
        None,
        PaymentSummary_InvalidTerminationAndRedundancyAmountsForLumpSumA,
        PaymentSummary_TaxGreaterThanTaxableAmounts,
        PaymentSummary_ETPTaxGreaterThanETPTaxableAmounts,
        PaymentSummary_ETPTaxFreeAmountWithoutETPTaxableAmount,
        EmployeePaymentSummary_FringeBenefitAmountMinimum
    }
}
