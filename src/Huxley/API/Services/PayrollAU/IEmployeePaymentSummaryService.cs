using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.Huxley.API.Services.PayrollAU
{
    public interface IEmployeePaymentSummaryService : IService<IEmployeePaymentSummary>, IValidationService
    {
        /// <summary>
        /// Adds a zero line for each template field the summary has no line for yet.
        /// </summary>
        void AddDefaultLinesToEmployeePaymentSummary(IEmployeePaymentSummary employeePaymentSummary, IElectronicReportingSpecificationDataTemplate dataTemplate);

        /// <summary>
        /// The summary with its generated amounts worked out again from the pay history.
        /// </summary>
        IEmployeePaymentSummary CalculateGeneratedAmounts(int paymentSummarySessionId, int employeePaymentSummaryId);

        IEnumerable<IReportableEmployerPaymentSummary> CalculateReportableEmployerSuper(int paymentSummarySessionId);
    }
}
