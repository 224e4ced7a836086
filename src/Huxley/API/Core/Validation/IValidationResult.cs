namespace VALNEVIK.Huxley.API.Core.Validation
{
    /// <summary>
    /// A failed check reported by a service; Code is one of ExceptionCodes or GlobalStandardValidationCodes.
    /// </summary>
    public interface IValidationResult
    {
        int Code { get; }
        string PropertyName { get; }
        Severity Severity { get; }
        string Message { get; }
    }
}
