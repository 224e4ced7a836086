using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.Huxley.ApplicationServices.Container.API
{
    public interface ILinkSuperannuationCategoriesContainerService : IContainerService<ILinkSuperannuationCategoriesContainer>
    {
        IEnumerable<ISuperannuationPaymentSummaryFieldPayrollCategoryRef> GetNewSuperannuationPaymentSummaryFieldPayrollCategoryRef(int numberOfNewCategoryRef);

        /// <summary>
        /// Saves the template's superannuation links and returns the assistant's data as it now is.
        /// </summary>
        IPaymentSummaryAssistantContainer SaveElectronicReportingSpecDataTemplate(IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate);
    }
}
