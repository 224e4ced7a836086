namespace VALNEVIK.Huxley.API.Core.Services
{
    /// <summary>
    /// Codes of failed business rules, carried as a validation result's secondary code.
    /// </summary>
    public static class ValidationServices
    {
        public const int RangeCompareFailed = 1010;
        public const int MaxLength = 1013;
    }
}
