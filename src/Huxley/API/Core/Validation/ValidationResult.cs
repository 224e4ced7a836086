/*
 * Fixed validation result: the constructor sets all four values and the private setters keep them.
 * The constructor checks none of them, so null names or messages pass through.
 */
namespace VALNEVIK.Huxley.API.Core.Validation
{
    public class ValidationResult : IValidationResult
    {
        public ValidationResult(int code, string propertyName, Severity severity, string message)
        {
            Code = code;
            PropertyName = propertyName;
            Severity = severity;
            Message = message;
        }

        public int Code { get; private set; }
        public string PropertyName { get; private set; }
        public Severity Severity { get; private set; }
        public string Message { get; private set; }
    }
}
