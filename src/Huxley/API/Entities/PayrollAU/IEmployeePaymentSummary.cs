/*
 * One employee's payment summary in a session, linked by ids to the session and to the payroll
 * details, with ETP details and its field lines.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IEmployeePaymentSummary : IEntity
    {
        int PaymentSummarySessionId { get; set; }
        int EmployeePayrollDetailsId { get; set; }
        bool IsOriginalSubmission { get; set; }
        IEtpDetails EtpInformation { get; set; }
        IList<IReportableEmployeePaymentSummaryField> Lines { get; }
    }
}
