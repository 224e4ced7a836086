/*
 * Validation result codes; holds one code, for a nameable field missing its description.
 */
namespace VALNEVIK.Huxley.API.Core.Validation
{
    public static class GlobalStandardValidationCodes
    {
        public const int PayrollPaymentSummay_NameablePaymentSummaryFieldRequiresDescription = 4789;
    }
}
