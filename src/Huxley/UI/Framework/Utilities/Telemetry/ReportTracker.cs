namespace VALNEVIK.Huxley.UI.Framework.Utilities.Telemetry
{
    /// <summary>
    /// Usage tracking of reports; this program collects none, so tracking does nothing.
    /// </summary>
    public static class ReportTracker
    {
        public static void Track(string reportName, string action)
        {
        }
    }
}
