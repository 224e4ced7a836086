/*
 * Business context over an IPaymentSummaryAssistantContainer for the payment summary assistant. It
 * holds the employee payment summary list and two run flags. It saves each setup stage against a
 * payment summary session and an electronic reporting data template. It also calculates generated
 * amounts and reportable employer super for a session id.
 */
using System.Collections.Generic;

using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.ApplicationServices.Container.API;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Context
{
    public interface IPaymentSummaryAssistantContext
        : IUIContainerBusinessContext<IPaymentSummaryAssistantContainer>
    {
        UIEmployeePaymentSummaryList EmployeePaymentSummaries { get; set; }
        bool IsOriginalSubmission { get; set; }
        bool IsFirstRun { get; set; }

        /// <summary>
        /// The caller decides through prepareNewProviderDetails whether new provider details are
        /// prepared as part of this save.
        /// </summary>
        void SavePaymentSetupCompanyDetailsData(
            IPaymentSummarySession paymentSummarySession,
            IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate,
            bool prepareNewProviderDetails);

        void SavePaymentSetupProviderDetailsData(
            IPaymentSummarySession paymentSummarySession,
            IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate);

        void SavePaymentSummarySetupFieldsData(
            IPaymentSummarySession paymentSummarySession,
            IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate);

        void SavePaymentSummarySetupData(
            IPaymentSummarySession paymentSummarySession,
            IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate);

        /// <summary>
        /// Unlike the other save methods, this one returns a container, which matches the parameter
        /// type of RefreshContainerBasicData.
        /// </summary>
        IPaymentSummaryAssistantContainer SavePaymentSummaryEmployeeData(
            IEnumerable<IEmployeePaymentSummary> employeePaymentSummaries);

        void RefreshContainerBasicData(IPaymentSummaryAssistantContainer newContainer);

        /// <summary>
        /// Takes the number of new references to create and returns them as a list.
        /// </summary>
        List<IStandardPaymentSummaryFieldPayrollCategoryRef>
            GetNewStandardPaymentSummaryFieldPayrollCategoryRef(int numberOfNewCategoryRef);

        /// <summary>
        /// Both calculations take a payment summary session id and return
        /// IReportableEmployerPaymentSummary items.
        /// </summary>
        IEnumerable<IReportableEmployerPaymentSummary> CalculateGeneratedAmounts(int paymentSummarySessionId);

        void GetEmployeePaymentSummaryData(int paymentSessionId);
        IEnumerable<IReportableEmployerPaymentSummary> CalculateReportableEmployerSuper(int paymentSummarySessionId);
    }
}
