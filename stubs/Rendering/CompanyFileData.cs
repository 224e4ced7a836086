// Stand-in for the renderer's data source: reads what the forms and reports print from the company file through the API services.
namespace Rendering
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Entities.PayrollAU;
    using VALNEVIK.Huxley.API.Services.Entities;
    using VALNEVIK.Huxley.API.Services.PayrollAU;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.UI.API.Services;
    using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;

    /// <summary>
    /// One employee payment summary with everything printed about it.
    /// </summary>
    internal class CompanyFileData
    {
        public CompanyFileData(IEmployeePaymentSummary summary)
        {
            Summary = summary;
            Session = ServiceRegistry.Resolve<IPaymentSummarySessionService>().GetItemById(summary.PaymentSummarySessionId);
            var specification = ServiceRegistry.Resolve<IElectronicReportingSpecificationService>().GetItemById(Session.ElectronicReportingSpecificationId);
            Template = ServiceRegistry.Resolve<IElectronicReportingSpecificationDataTemplateService>().GetItemById(specification.ElectronicReportingSpecificationDataTemplateId);
            PayrollDetails = PayrollDetailsOf(summary.EmployeePayrollDetailsId);
            Employee = ServiceRegistry.Resolve<ICardService>().GetItemById(PayrollDetails.EmployeeId);
        }

        public IEmployeePaymentSummary Summary { get; private set; }
        public IPaymentSummarySession Session { get; private set; }
        public IElectronicReportingSpecificationDataTemplate Template { get; private set; }
        public IEmployeePayrollDetailsLookup PayrollDetails { get; private set; }
        public ICard Employee { get; private set; }

        public string EmployeeName
        {
            get { return string.Format("{0}, {1}", Employee.Name, Employee.Name2).Trim(' ', ','); }
        }

        public static IEmployeePayrollDetailsLookup PayrollDetailsOf(int employeePayrollDetailsId)
        {
            return ServiceRegistry.Resolve<IUILookupService>().GetLookupData<IEmployeePayrollDetailsLookup>().First(d => d.Id == employeePayrollDetailsId);
        }

        public static CompanyFileData ForSummary(int employeePaymentSummaryId)
        {
            return new CompanyFileData(ServiceRegistry.Resolve<IEmployeePaymentSummaryService>().GetItemById(employeePaymentSummaryId));
        }

        /// <summary>
        /// The lines that pass the filter (field name, line), as "name - description" and amount, in
        /// the template's field order.
        /// </summary>
        public IEnumerable<KeyValuePair<string, decimal>> Lines(Func<string, IReportableEmployeePaymentSummaryField, bool> include)
        {
            return from field in Template.Lines
                   from line in Summary.Lines.Where(l => l.ReportablePaymentSummaryFieldId == field.Id)
                   where include(field.Name, line)
                   let own = (line as INameableEmployeePaymentSummaryField)?.Description
                   let named = (field as INameablePaymentSummaryField)?.Description
                   let description = !string.IsNullOrEmpty(own) ? own : !string.IsNullOrEmpty(named) ? named : field.GeneratedDescription
                   select new KeyValuePair<string, decimal>(string.IsNullOrEmpty(description) ? field.Name : field.Name + " - " + description, line.Amount);
        }

        public static string Money(decimal amount)
        {
            return amount.ToString("$#,##0.00;-$#,##0.00", CultureInfo.InvariantCulture);
        }
    }
}
