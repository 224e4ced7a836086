/*
 * Reporting template: company, provider and contact details plus the list of payment summary
 * fields.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IElectronicReportingSpecificationDataTemplate : IEntity
    {
        IPaymentSummaryCompanyDetails CompanyDetails { get; set; }
        IPaymentSummaryCompanyContactDetails ContactDetails { get; set; }
        IPaymentSummaryProviderDetails ProviderDetails { get; set; }
        IPaymentSummaryProviderContactDetails ProviderContactDetails { get; set; }
        /// <summary>
        /// Read-only property; GetReportablePaymentSummaryField searches these lines by name and,
        /// optionally, by generated description.
        /// </summary>
        IList<IReportablePaymentSummaryField> Lines { get; }
    }
}
