/*
 * Levels a validation result carries: information, warning or error.
 */
namespace VALNEVIK.Huxley.API.Core.Validation
{
    public enum Severity
    {
        Information,
        Warning,
        Error
    }
}
