/*
 * Wraps File.Exists and File.WriteAllText in virtual methods that a subclass can override, as
 * PaymentSummaryNameGenerator accepts one through its constructor.
 */
namespace VALNEVIK.ARLive.UI.PaymentSummaries.Helpers
{
    using System.IO;

    public class FileOpsHelper
    {
        public virtual bool Exists(string fullName)
        {
            return File.Exists(fullName);
        }

        public virtual void Write(string empdupeFileName, string empDupeData)
        {
            File.WriteAllText(empdupeFileName, empDupeData);
        }
    }
}
