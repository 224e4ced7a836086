using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.Huxley.ApplicationServices.Container.API
{
    /// <summary>
    /// The assistant's server side. GetNewContainerObject loads the current payroll year; each Save
    /// stores its part and returns the session, specification and template as saved.
    /// </summary>
    public interface IPaymentSummaryAssistantContainerService : IContainerService<IPaymentSummaryAssistantContainer>
    {
        IPaymentSummaryAssistantContainer SavePaymentSetupCompanyDetailsData(IPaymentSummarySession paymentSummarySession,
            IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate, bool prepareNewProviderDetails);

        IPaymentSummaryAssistantContainer SavePaymentSetupProviderDetailsData(IPaymentSummarySession paymentSummarySession,
            IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate);

        /// <summary>
        /// Also recalculates the employee payment summaries, which the result carries.
        /// </summary>
        IPaymentSummaryAssistantContainer SavePaymentSummarySetupFieldsData(IPaymentSummarySession paymentSummarySession,
            IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate);

        IPaymentSummaryAssistantContainer SavePaymentSummarySetupData(IPaymentSummarySession paymentSummarySession,
            IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate);

        IPaymentSummaryAssistantContainer SavePaymentSummaryEmployeeData(IEnumerable<IEmployeePaymentSummary> employeePaymentSummaries);

        /// <summary>
        /// The session's employee payment summaries and the amounts calculated for them.
        /// </summary>
        IPaymentSummaryAssistantContainer GetEmployeePaymentSummaryData(int paymentSummarySessionId);

        List<IStandardPaymentSummaryFieldPayrollCategoryRef> GetNewStandardPaymentSummaryFieldPayrollCategoryRef(int numberOfNewCategoryRef);

        IEnumerable<IReportableEmployerPaymentSummary> CalculateGeneratedAmounts(int paymentSummarySessionId);

        IEnumerable<IReportableEmployerPaymentSummary> CalculateReportableEmployerSuper(int paymentSummarySessionId);
    }
}
