using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.Huxley.API.Services.PayrollAU
{
    public interface IElectronicReportingSpecificationFileService
    {
        /// <summary>
        /// The EMPDUPE file content for the given employee payment summaries of the session.
        /// </summary>
        string AddErsFileContent(IPaymentSummarySession paymentSummarySession, string productName, List<int> employeePaymentSummaryIds);
    }
}
