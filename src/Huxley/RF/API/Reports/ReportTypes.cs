/*
 * The reports that IReportsFactory.RunReport accepts; this enum has a single member.
 */
namespace VALNEVIK.Huxley.RF.API.Reports
{
    public enum ReportTypes
    {
        PentanaPaymentSummaryVerificationReport
    }
}
