/*
 * The data the superannuation category linking step works on: the payroll year's session, the
 * reporting specification, the data template whose superannuation links are saved, and the
 * superannuation payroll categories available for linking.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;

namespace VALNEVIK.Huxley.ApplicationServices.Container.API
{
    public interface ILinkSuperannuationCategoriesContainer
    {
        IPaymentSummarySession PaymentSummarySession { get; set; }
        IElectronicReportingSpecification ElectronicReportingSpecification { get; set; }
        IElectronicReportingSpecificationDataTemplate ElectronicReportingSpecificationDataTemplate { get; set; }
        IEnumerable<ISuperannuationPayrollCategorySummary> SuperannuationPayrollCategories { get; set; }
    }
}
