using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.ApplicationServices.Container;
using VALNEVIK.Huxley.ApplicationServices.Container.API;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Model.Context.Base;

namespace VALNEVIK.Huxley.UI.Model.Context
{
    /// <summary>
    /// Context of the Link Superannuation Categories dialog: holds the assistant's container and
    /// saves the template's superannuation links.
    /// </summary>
    public class LinkSuperannuationCategoriesContext :
        UIContextBusinessContainer<ILinkSuperannuationCategoriesContainer, ILinkSuperannuationCategoriesContainerService>
    {
        public LinkSuperannuationCategoriesContext(IUICompanyFile companyFile) : base(companyFile)
        {
        }

        /// <summary>
        /// The assistant's data as the last save left it; null until saved.
        /// </summary>
        public IPaymentSummaryAssistantContainer ReturnedPaymentSummaryAssistantContainer { get; private set; }

        protected override ILinkSuperannuationCategoriesContainer GetEmptyContainer()
        {
            return new PaymentSummaryAssistantContainer();
        }

        /// <summary>
        /// Holds the assistant's container as this dialog's container.
        /// </summary>
        public void Copy(IPaymentSummaryAssistantContainer paymentSummaryAssistantContainer)
        {
            InvokeContainerSet(paymentSummaryAssistantContainer);
        }

        public IEnumerable<ISuperannuationPaymentSummaryFieldPayrollCategoryRef> GetNewSuperannuationPaymentSummaryFieldPayrollCategoryRef(int numberOfNewCategoryRef)
        {
            return ContainerService.GetNewSuperannuationPaymentSummaryFieldPayrollCategoryRef(numberOfNewCategoryRef);
        }

        public void SaveElectronicReportingSpecDataTemplate(IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate)
        {
            ReturnedPaymentSummaryAssistantContainer = ContainerService.SaveElectronicReportingSpecDataTemplate(electronicReportSpecDataTemplate);
        }
    }
}
