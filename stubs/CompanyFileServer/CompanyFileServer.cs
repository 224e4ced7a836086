// Part of the company file server stand-in (stands in for the server that holds company files).
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.ApplicationServices.Container;
using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;
using VALNEVIK.StandIns.CompanyFileServer.Entities;
using VALNEVIK.StandIns.CompanyFileServer.Services;

namespace VALNEVIK.StandIns.CompanyFileServer
{
    /// <summary>
    /// An open company file: holds its content, saves it, serves it through the API services it
    /// registers in the ServiceRegistry and works out what those services compute from the pay history.
    /// </summary>
    public class CompanyFileServer
    {
        public const string SampleFileName = "SampleCompany.json";
        public const int ReadOnlyFileCode = 2000;

        private readonly HashSet<int> _sessionsAtOpen;

        private CompanyFileServer(string path)
        {
            Path = path;
            File = CompanyFile.Load(path);
            _sessionsAtOpen = new HashSet<int>(File.PaymentSummarySessions.Select(s => s.Id));
        }

        /// <summary>
        /// Loads the company file at the path and registers its services.
        /// </summary>
        public static CompanyFileServer Open(string path)
        {
            var server = new CompanyFileServer(System.IO.Path.GetFullPath(path));
            server.RegisterServices();
            return server;
        }

        public string Path { get; }
        public CompanyFile File { get; }
        public ProductCode ProductCode => File.ProductCode;
        public ComplianceRegion ComplianceRegion => File.ComplianceRegion;
        public bool IsReadOnly => File.IsReadOnly;
        public bool IsOnline => File.IsOnline;
        public bool IsSmartEmail => File.IsSmartEmail;
        public int CurrentPayrollYear => File.CurrentPayrollYear;

        public IEnumerable<SystemEntitlementId> Entitlements => File.User.Entitlements.ToList();

        /// <summary>
        /// Writes the company file; a read-only company file refuses.
        /// </summary>
        public void Save()
        {
            if (IsReadOnly)
            {
                throw new HuxleyApplicationException(ReadOnlyFileCode, "The company file is read-only.");
            }
            File.Save(Path);
        }

        private void RegisterServices()
        {
            foreach (var service in new object[]
            {
                new CardService(this), new EmployeePayrollDetailsService(this), new ElectronicReportingSpecificationService(this),
                new DataTemplateService(this), new PaymentSummarySessionService(this), new EmployeePaymentSummaryService(this),
                new ErsFileService(this), new PresentationPayrollService(this), new CompanyService(this), new LookupService(this),
                new PaymentSummaryAssistantContainerService(this), new LinkSuperannuationCategoriesContainerService(this)
            })
            {
                foreach (var type in service.GetType().GetInterfaces())
                {
                    ServiceRegistry.Register(type, service);
                }
            }
        }

        #region Data

        public static DateTime PayrollYearStart(int payrollYear) => new DateTime(payrollYear - 1, 7, 1);

        public static DateTime PayrollYearEnd(int payrollYear) => new DateTime(payrollYear, 6, 30);

        internal static int NextId(IEnumerable<IEntity> items) => items.Select(i => i.Id).DefaultIfEmpty(0).Max() + 1;

        /// <summary>
        /// The specification whose effective date falls in the payroll year ending at or after the date.
        /// </summary>
        internal ElectronicReportingSpecification Specification(DateTime date)
        {
            return File.ElectronicReportingSpecifications
                .Where(s => s.EffectiveDate <= date && s.EffectiveDate > date.AddYears(-1))
                .OrderByDescending(s => s.EffectiveDate)
                .FirstOrDefault();
        }

        internal DataTemplate Template(int id) => File.DataTemplates.FirstOrDefault(t => t.Id == id);

        internal PaymentSummarySession Session(int id) => File.PaymentSummarySessions.FirstOrDefault(s => s.Id == id);

        internal DataTemplate SessionTemplate(PaymentSummarySession session)
        {
            var specification = File.ElectronicReportingSpecifications.First(s => s.Id == session.ElectronicReportingSpecificationId);
            return Template(specification.ElectronicReportingSpecificationDataTemplateId);
        }

        internal EmployeePayrollDetails PayrollDetails(int id) => File.PayrollDetails.FirstOrDefault(d => d.Id == id);

        internal Card Card(int id) => File.Cards.FirstOrDefault(c => c.Id == id);

        /// <summary>
        /// Employees with pay history in the payroll year, in name order.
        /// </summary>
        internal List<EmployeePayrollDetails> PaidEmployees(int payrollYear)
        {
            return File.PayrollDetails
                .Where(d => PayLines(d.EmployeeId, payrollYear).Any())
                .OrderBy(d => Card(d.EmployeeId)?.Name).ThenBy(d => Card(d.EmployeeId)?.Name2)
                .ToList();
        }

        internal IEnumerable<PayLine> PayLines(int employeeId, int payrollYear)
        {
            var start = PayrollYearStart(payrollYear);
            var end = PayrollYearEnd(payrollYear);
            return File.PayHistory.Where(l => l.EmployeeId == employeeId && l.Date.Date >= start && l.Date.Date <= end);
        }

        internal List<EmployeePaymentSummary> SessionSummaries(int sessionId)
        {
            return File.EmployeePaymentSummaries.Where(s => s.PaymentSummarySessionId == sessionId)
                .OrderBy(s => Card(PayrollDetails(s.EmployeePayrollDetailsId).EmployeeId).Name)
                .ThenBy(s => Card(PayrollDetails(s.EmployeePayrollDetailsId).EmployeeId).Name2)
                .ToList();
        }

        internal DataTemplate CurrentTemplate()
        {
            var specification = Specification(PayrollYearEnd(CurrentPayrollYear));
            return specification == null ? null : Template(specification.ElectronicReportingSpecificationDataTemplateId);
        }

        /// <summary>
        /// The stored session of the payroll year and specification, else a new (unsaved) one.
        /// </summary>
        internal PaymentSummarySession Session(int payrollYear, int specificationId)
        {
            return File.PaymentSummarySessions.FirstOrDefault(s => s.PayrollYear == payrollYear && s.ElectronicReportingSpecificationId == specificationId)
                ?? new PaymentSummarySession { PayrollYear = payrollYear, ElectronicReportingSpecificationId = specificationId };
        }

        internal PaymentSummarySession StoreSession(IPaymentSummarySession session)
        {
            var stored = (PaymentSummarySession)CompanyFileJson.Copy(session);
            if (stored.IsNew)
            {
                stored.Id = NextId(File.PaymentSummarySessions);
            }
            File.PaymentSummarySessions.RemoveAll(s => s.Id == stored.Id);
            File.PaymentSummarySessions.Add(stored);
            session.Id = stored.Id;
            return stored;
        }

        /// <summary>
        /// Stores a copy of the template; its rules stay those of the company file.
        /// </summary>
        internal void StoreTemplate(IElectronicReportingSpecificationDataTemplate template)
        {
            var stored = (DataTemplate)CompanyFileJson.Copy(template);
            stored.Rules = Template(stored.Id)?.Rules ?? new TemplateRules();
            File.DataTemplates.RemoveAll(t => t.Id == stored.Id);
            File.DataTemplates.Add(stored);
        }

        internal List<PayrollCategory> SuperannuationCategories()
        {
            return File.PayrollCategories.Where(c => c.Type == PayrollCategoryType.Superannuation).ToList();
        }

        /// <summary>
        /// The current payroll year as the assistant works on it. The year counts as a first run when
        /// its session was not saved before the company file was opened.
        /// </summary>
        internal PaymentSummaryAssistantContainer Container()
        {
            var year = CurrentPayrollYear;
            var container = new PaymentSummaryAssistantContainer
            {
                PayrollYear = year,
                SuperannuationPayrollCategories = SuperannuationCategories(),
                EmployeePaymentSummaries = new List<IEmployeePaymentSummary>(),
                ReportableEmployerPaymentSummaries = new List<IReportableEmployerPaymentSummary>()
            };
            var specification = Specification(PayrollYearEnd(year));
            if (specification == null)
            {
                container.PaymentSummaryCompanyDetailsRules = container.PaymentSummaryCompanyContactDetailsRules = container.PaymentSummaryProviderRules =
                    container.PaymentSummaryProviderContactRules = container.EmployeePaymentSummaryRules =
                    container.ReportableEmployeePaymentSummaryFieldRules = new IBusinessRuleDescriptor[0];
                return container;
            }
            var template = CompanyFileJson.Copy(Template(specification.ElectronicReportingSpecificationDataTemplateId));
            template.CompanyDetails = template.CompanyDetails ?? new CompanyDetails { CompanyName = DataTemplateService.PlaceholderCompanyName };
            template.ContactDetails = template.ContactDetails ?? new CompanyContactDetails();
            var session = CompanyFileJson.Copy(Session(year, specification.Id));
            container.PaymentSummarySession = session;
            container.ElectronicReportingSpecification = CompanyFileJson.Copy(specification);
            container.ElectronicReportingSpecificationDataTemplate = template;
            container.IsFirstRun = !_sessionsAtOpen.Contains(session.Id);
            container.PaymentSummaryCompanyDetailsRules = template.Rules.CompanyDetails;
            container.PaymentSummaryCompanyContactDetailsRules = template.Rules.ContactDetails;
            container.PaymentSummaryProviderRules = template.Rules.ProviderDetails;
            container.PaymentSummaryProviderContactRules = template.Rules.ProviderContactDetails;
            container.EmployeePaymentSummaryRules = template.Rules.EmployeePaymentSummary;
            container.ReportableEmployeePaymentSummaryFieldRules = template.Rules.ReportableEmployeePaymentSummaryField;
            if (!session.IsNew)
            {
                container.EmployeePaymentSummaries = SessionSummaries(session.Id).Select(CompanyFileJson.Copy).ToList();
            }
            return container;
        }

        /// <summary>
        /// A line with an amount of a nameable field needs a description (its own or the field's);
        /// an ETP payment date must fall in the payroll year.
        /// </summary>
        internal void ValidateSummary(IEmployeePaymentSummary summary)
        {
            var session = Session(summary.PaymentSummarySessionId);
            var template = SessionTemplate(session);
            var results = new List<IValidationResult>();
            foreach (var line in summary.Lines.OfType<INameableEmployeePaymentSummaryField>().Where(l => l.Amount > 0 && string.IsNullOrWhiteSpace(l.Description)))
            {
                var field = template.Field(line.ReportablePaymentSummaryFieldId) as INameablePaymentSummaryField;
                if (field != null && string.IsNullOrWhiteSpace(field.Description))
                {
                    results.Add(new ValidationResult(GlobalStandardValidationCodes.PayrollPaymentSummay_NameablePaymentSummaryFieldRequiresDescription,
                        "Description", Severity.Error, string.Format("{0} needs a description.", field.Name)));
                }
            }
            var paymentDate = summary.EtpInformation?.PaymentDate.Date;
            if (paymentDate > EtpDetails.NoDate && (paymentDate < PayrollYearStart(session.PayrollYear) || paymentDate > PayrollYearEnd(session.PayrollYear)))
            {
                results.Add(new ValidationResult(RuleCheck.PaymentDateOutsidePayrollYearCode, "PaymentDate", Severity.Error,
                    "The payment date must be within the payroll year."));
            }
            RuleCheck.ThrowIfAny(results);
        }

        #endregion

        #region Calculations

        /// <summary>
        /// Whole dollars, never negative.
        /// </summary>
        internal static decimal Dollars(decimal amount) => Math.Max(Math.Truncate(amount), 0);

        /// <summary>
        /// The field's amount for the employee in the payroll year: the pay history over the field's
        /// categories, or the reportable fringe benefits; null for a field nothing generates.
        /// </summary>
        internal decimal? Generated(EmployeePayrollDetails employee, ReportablePaymentSummaryField field, int payrollYear)
        {
            if (field is FringeBenefitPaymentSummaryField)
            {
                return employee.ReportableFringeBenefits;
            }
            var categoryIds = field.CategoryIds();
            if (categoryIds.Length == 0)
            {
                return null;
            }
            return PayLines(employee.EmployeeId, payrollYear).Where(l => categoryIds.Contains(l.PayrollCategoryId)).Sum(l => l.Amount);
        }

        internal IEnumerable<ReportableEmployerPaymentSummary> GeneratedAmounts(PaymentSummarySession session, Func<ReportablePaymentSummaryField, bool> fields)
        {
            var template = SessionTemplate(session);
            return (from employee in PaidEmployees(session.PayrollYear)
                    from field in template.Lines.Cast<ReportablePaymentSummaryField>().Where(fields)
                    let amount = Generated(employee, field, session.PayrollYear)
                    where amount != null
                    select new ReportableEmployerPaymentSummary
                    {
                        EmployeePayrollDetailsId = employee.Id,
                        ReportablePaymentSummaryFieldID = field.Id,
                        GeneratedAmount = amount
                    }).ToList();
        }

        /// <summary>
        /// Gives the summary a line for every template field, in template order.
        /// </summary>
        internal static void AddDefaultLines(IEmployeePaymentSummary summary, IElectronicReportingSpecificationDataTemplate template)
        {
            var lines = summary.Lines.ToList();
            summary.Lines.Clear();
            foreach (ReportablePaymentSummaryField field in template.Lines)
            {
                summary.Lines.Add(lines.FirstOrDefault(l => l.ReportablePaymentSummaryFieldId == field.Id) ?? field.NewLine());
            }
        }

        /// <summary>
        /// Works the generated amounts out again; what the user changed on a line (amount against
        /// generated amount) is kept.
        /// </summary>
        internal void Regenerate(EmployeePaymentSummary summary)
        {
            var session = Session(summary.PaymentSummarySessionId);
            var template = SessionTemplate(session);
            var employee = PayrollDetails(summary.EmployeePayrollDetailsId);
            AddDefaultLines(summary, template);
            foreach (var line in summary.Lines)
            {
                var field = (ReportablePaymentSummaryField)template.Field(line.ReportablePaymentSummaryFieldId);
                var change = line.GeneratedAmount - line.Amount;
                line.GeneratedAmount = Dollars(Generated(employee, field, session.PayrollYear) ?? 0);
                line.Amount = Math.Max(line.GeneratedAmount - change, 0);
            }
        }

        /// <summary>
        /// Creates (and saves) the summaries of paid employees that have none in the session yet.
        /// </summary>
        internal void AddMissingSummaries(PaymentSummarySession session)
        {
            var summaries = SessionSummaries(session.Id);
            foreach (var employee in PaidEmployees(session.PayrollYear).Where(e => summaries.All(s => s.EmployeePayrollDetailsId != e.Id)))
            {
                var summary = new EmployeePaymentSummary { PaymentSummarySessionId = session.Id, EmployeePayrollDetailsId = employee.Id };
                Regenerate(summary);
                StoreSummary(summary);
            }
        }

        /// <summary>
        /// Stores a copy without its empty lines, giving a new summary its id.
        /// </summary>
        internal EmployeePaymentSummary StoreSummary(IEmployeePaymentSummary summary)
        {
            var stored = (EmployeePaymentSummary)CompanyFileJson.Copy(summary);
            foreach (var line in stored.Lines.Where(l => l.Amount == 0 && l.GeneratedAmount == 0).ToList())
            {
                stored.Lines.Remove(line);
            }
            if (stored.IsNew)
            {
                stored.Id = NextId(File.EmployeePaymentSummaries);
            }
            File.EmployeePaymentSummaries.RemoveAll(s => s.Id == stored.Id);
            File.EmployeePaymentSummaries.Add(stored);
            return stored;
        }

        /// <summary>
        /// The superannuation field's amount per paid employee; Amount is the stored amount where the
        /// user changed it.
        /// </summary>
        internal IEnumerable<IReportableEmployerPaymentSummary> ReportableEmployerSuper(int sessionId)
        {
            var session = Session(sessionId);
            if (session == null)
            {
                return new List<IReportableEmployerPaymentSummary>();
            }
            var amounts = GeneratedAmounts(session, f => f is SuperannuationPaymentSummaryField).ToList();
            foreach (var amount in amounts)
            {
                var line = SessionSummaries(sessionId).Where(s => s.EmployeePayrollDetailsId == amount.EmployeePayrollDetailsId)
                    .SelectMany(s => s.Lines).OfType<SuperannuationEmployeePaymentSummaryLine>().FirstOrDefault();
                if (line != null && line.Amount != line.GeneratedAmount)
                {
                    amount.Amount = line.Amount;
                }
            }
            return amounts;
        }

        #endregion
    }
}
