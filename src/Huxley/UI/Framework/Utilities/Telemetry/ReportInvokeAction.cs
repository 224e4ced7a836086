/*
 * Enumerates report invocation actions; RunReport is its only member.
 */
namespace VALNEVIK.Huxley.UI.Framework.Utilities.Telemetry
{
    public enum ReportInvokeAction
    {
        RunReport
    }
}
