/*
 * Derives whole-dollar totals from an employee payment summary's reportable field lines and raises
 * payment summary warnings from them. Each calculation finds a field in the electronic reporting
 * data template by name and generated description. GetDollars then reads the matching line amount
 * from the EmployeePaymentSummary property, so that property must hold the summary being checked
 * before any calculation runs, and ValidateLines sets it. ValidateLines runs four checks in a
 * fixed order and returns the first warning found, or null. Static members separately judge fringe
 * benefit minimums and whether a summary has anything printable on a given form type.
 */
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Enums;
using VALNEVIK.Huxley.UI.Framework.BusinessRules;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.ARLive.UI.PaymentSummaries.Context;
using System.Linq;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Helpers
{
	/// <summary>
	/// Holds one summary at a time in EmployeePaymentSummary, so an instance shared across
	/// summaries reads whichever one was stored last. The name constants below are passed straight
	/// to the template lookup, so a name that matches no template field yields 0 rather than an
	/// error.
	/// </summary>
	public class PaymentSummaryValidationHelper
	{
		// Key reportable payment summary field names
		private const string TotalTaxWithheldName = "Total Tax Withheld";
		private const string GrossPaymentName = "Gross Payments";
		private const string LumpSumPaymentsAName = "Lump Sum Payments A";
		private const string LumpSumPaymentsBName = "Lump Sum Payments B";
		private const string LumpSumPaymentsEName = "Lump Sum Payments E";
		private const string CdepSalaryOrWagesName = "CDEP Salary or Wages";
		private const string EtpTaxableComponentName = "ETP - Taxable component";
		private const string EtpTaxFreeComponentName = "ETP - Tax free component";
		private const string EtpTaxWithheldName = "ETP - Tax Withheld";

		private const string Allowance1Name = "Allowance 1";
		private const string Allowance2Name = "Allowance 2";
		private const string Allowance3Name = "Allowance 3";
		private const string Allowance4Name = "Allowance 4";
		private const string Allowance5Name = "Allowance 5";
		private const string Allowance6Name = "Allowance 6";
		private const string Allowance7Name = "Allowance 7";
		private const string Allowance8Name = "Allowance 8";
		private const string Allowance9Name = "Allowance 9";

		// Key reportable payment summary field generated description names
		private const string TerminationGeneratedDescription = "Termination";
		/// <summary>
		/// These generated descriptions split the single Lump Sum Payments A field name into two
		/// separate lines, one for termination and one for redundancy.
		/// </summary>
		private const string RedundancyGeneratedDescription = "Redundancy";

		/// <summary>
		/// Starts with a new UIEmployeePaymentSummary so GetDollars always has a summary to read
		/// until ValidateLines or the setter replaces it.
		/// </summary>
		public PaymentSummaryValidationHelper() : this(new UIEmployeePaymentSummary())
		{
		}

		public PaymentSummaryValidationHelper(IUIEmployeePaymentSummary employeePaymentSummary)
		{
			EmployeePaymentSummary = employeePaymentSummary;
		}

		/// <summary>
		/// Read by every GetDollars call rather than passed in, so calculations made after a
		/// ValidateLines call read that call's summary.
		/// </summary>
		public IUIEmployeePaymentSummary EmployeePaymentSummary { get; set; }

		internal decimal CalculateAllowanceTotal(IElectronicReportingSpecificationDataTemplate electronicReportingSpecificationDataTemplate)
		{
			// Each allowance is already 0 or more after GetDollars, so a missing or negative
			// allowance adds nothing; the int sum goes through PayrollUtility.LimitAtoMaximum
			// again, as each part did.
			int allowance1 = GetDollars(electronicReportingSpecificationDataTemplate, Allowance1Name, string.Empty);
			int allowance2 = GetDollars(electronicReportingSpecificationDataTemplate, Allowance2Name, string.Empty);
			int allowance3 = GetDollars(electronicReportingSpecificationDataTemplate, Allowance3Name, string.Empty);
			int allowance4 = GetDollars(electronicReportingSpecificationDataTemplate, Allowance4Name, string.Empty);
			int allowance5 = GetDollars(electronicReportingSpecificationDataTemplate, Allowance5Name, string.Empty);
			int allowance6 = GetDollars(electronicReportingSpecificationDataTemplate, Allowance6Name, string.Empty);
			int allowance7 = GetDollars(electronicReportingSpecificationDataTemplate, Allowance7Name, string.Empty);
			int allowance8 = GetDollars(electronicReportingSpecificationDataTemplate, Allowance8Name, string.Empty);
			int allowance9 = GetDollars(electronicReportingSpecificationDataTemplate, Allowance9Name, string.Empty);

			var summedAmount = allowance1 + allowance2 + allowance3 + allowance4 + allowance5 + allowance6 + allowance7 + allowance8 + allowance9;

			return PayrollUtility.LimitAtoMaximum(summedAmount);
		}

		public decimal CalculateLumpSumE(IElectronicReportingSpecificationDataTemplate electronicReportingSpecificationDataTemplate, int payrollYear)
		{
			// Lump Sum E lines are told apart by generated descriptions built from payrollYear:
			// for 2015 they are "Accrued in 2013-2014", "Accrued in 2012-2013" and "Accrued prior
			// to 1/7/2012". A description that matches no template field contributes 0.
			var yearDescriptions = new[]
			{
				string.Format("Accrued in {0}-{1}", payrollYear - 2, payrollYear - 1),
				string.Format("Accrued in {0}-{1}", payrollYear - 3, payrollYear - 2),
				string.Format("Accrued prior to 1/7/{0}", payrollYear - 3)
			};

			var lumpSumEA = GetDollars(electronicReportingSpecificationDataTemplate, LumpSumPaymentsEName, yearDescriptions[0]);
			var lumpSumEB = GetDollars(electronicReportingSpecificationDataTemplate, LumpSumPaymentsEName, yearDescriptions[1]);
			var lumpSumEC = GetDollars(electronicReportingSpecificationDataTemplate, LumpSumPaymentsEName, yearDescriptions[2]);

			return PayrollUtility.LimitAtoMaximum(lumpSumEA + lumpSumEB + lumpSumEC);
		}

		public decimal CalculateTax(IElectronicReportingSpecificationDataTemplate electronicReportingSpecificationDataTemplate)
		{
			// Fields are whole dollars
			return GetDollars(electronicReportingSpecificationDataTemplate, TotalTaxWithheldName, string.Empty);
		}

		/// <summary>
		/// Example, with values that PayrollUtility.LimitAtoMaximum leaves unchanged: gross 50000,
		/// allowances 1000, termination 2000, Lump Sum B 390 and nothing else gives 50000 + 1000 +
		/// 2000 + 19 = 53019.
		/// </summary>
		public decimal CalculateTaxableAmount(IElectronicReportingSpecificationDataTemplate electronicReportingSpecificationDataTemplate, int payrollYear)
		{
			var grossPayment = GetDollars(electronicReportingSpecificationDataTemplate, GrossPaymentName, string.Empty);
			var allowanceTotal = CalculateAllowanceTotal(electronicReportingSpecificationDataTemplate);

			var lumpATermination = CalculateATermination(electronicReportingSpecificationDataTemplate);
			var lumpARedundancy = CalculateRedundancy(electronicReportingSpecificationDataTemplate);
			// ValidateInvalidTerminationAndRedundancyAmountsForLumpSumA warns when both of these
			// parts are above zero.
			var lumpsumA = PayrollUtility.LimitAtoMaximum(lumpATermination + lumpARedundancy);

			var lumpSumB = GetDollars(electronicReportingSpecificationDataTemplate, LumpSumPaymentsBName, string.Empty);
			var lumpSumE = CalculateLumpSumE(electronicReportingSpecificationDataTemplate, payrollYear);

			var cdepWages = GetDollars(electronicReportingSpecificationDataTemplate, CdepSalaryOrWagesName, string.Empty);

			// lumpSumB is an int, so the division by 20 drops the remainder: 39 gives 1 and 19
			// gives 0.
			var taxableAmount = grossPayment + allowanceTotal + lumpsumA + (lumpSumB / 20) + lumpSumE + cdepWages;
			return PayrollUtility.LimitAtoMaximum(taxableAmount);
		}

		public decimal CalculateEtpTaxableComponent(IElectronicReportingSpecificationDataTemplate electronicReportingSpecificationDataTemplate)
		{
			// Fields are whole dollars
			return GetDollars(electronicReportingSpecificationDataTemplate, EtpTaxableComponentName, string.Empty);
		}

		public decimal CalculateEtpTaxFreeComponent(IElectronicReportingSpecificationDataTemplate electronicReportingSpecificationDataTemplate)
		{
			return GetDollars(electronicReportingSpecificationDataTemplate, EtpTaxFreeComponentName, string.Empty);
		}

		public decimal CalculateEtpTaxWithheld(IElectronicReportingSpecificationDataTemplate electronicReportingSpecificationDataTemplate)
		{
			// Fields are whole dollars
			return GetDollars(electronicReportingSpecificationDataTemplate, EtpTaxWithheldName, string.Empty);
		}

		/// <summary>
		/// Both Lump Sum A reads use the same field name and differ only in generated description.
		/// </summary>
		public decimal CalculateATermination(IElectronicReportingSpecificationDataTemplate electronicReportingSpecificationDataTemplate)
		{
			return GetDollars(electronicReportingSpecificationDataTemplate, LumpSumPaymentsAName, TerminationGeneratedDescription);
		}

		public decimal CalculateRedundancy(IElectronicReportingSpecificationDataTemplate electronicReportingSpecificationDataTemplate)
		{
			return GetDollars(electronicReportingSpecificationDataTemplate, LumpSumPaymentsAName, RedundancyGeneratedDescription);
		}

		/// <summary>
		/// Returns 0 when the template has no field for the name and description, when the summary
		/// has no line for that field, or when it has more than one, so duplicated lines are
		/// ignored rather than summed. A negative amount also becomes 0. Example: one line of -50
		/// gives 0, and two lines of 100 each give 0.
		/// </summary>
		internal int GetDollars(IElectronicReportingSpecificationDataTemplate electronicReportingSpecificationDataTemplate, string name, string generatedDescription)
		{
			var field = electronicReportingSpecificationDataTemplate.GetReportablePaymentSummaryField(name, generatedDescription);

			if (field == null)
			{
				return 0;
			}

			var lookupId = field.Id;
			var lines = EmployeePaymentSummary.ReportableEmployeePaymentSummaryFieldLines.Where(e => e.ReportablePaymentSummaryFieldId == lookupId).ToList();

			if (lines.Count() != 1)
			{
				return 0;
			}

			var value = lines.First().Amount;

			return value < 0 ? 0 : PayrollUtility.LimitAtoMaximum(value);
		}

		/// <summary>
		/// Resolves the data template by going from the summary's payment summary session to its
		/// electronic reporting specification and then to that specification's data template, each
		/// fetched by id through a service created from the context.
		/// </summary>
		public IUIValidationResult ValidateLines(IUIContext context, IUIEmployeePaymentSummary employeePaymentSummary, int payrollYear)
		{
			var session = context.CreateService<IPaymentSummarySessionService>().GetItemById(employeePaymentSummary.PaymentSummarySessionId);
			var specification = context.CreateService<IElectronicReportingSpecificationService>().GetItemById(session.ElectronicReportingSpecificationId);
			var dataTemplate = context.CreateService<IElectronicReportingSpecificationDataTemplateService>().GetItemById(specification.ElectronicReportingSpecificationDataTemplateId);

			return ValidateLines(context, employeePaymentSummary, payrollYear, dataTemplate);
		}

		/// <summary>
		/// Replaces EmployeePaymentSummary first so every GetDollars call below reads the summary
		/// being validated. Only the first failing check's warning is returned, so a summary with
		/// several problems shows them one at a time.
		/// </summary>
		public IUIValidationResult ValidateLines(IUIContext context, IUIEmployeePaymentSummary employeePaymentSummary, int payrollYear, IElectronicReportingSpecificationDataTemplate dataTemplate)
		{
			EmployeePaymentSummary = employeePaymentSummary;

			var results = ValidateInvalidTerminationAndRedundancyAmountsForLumpSumA(context, employeePaymentSummary, dataTemplate);
			if (results != null)
			{
				return results;
			}

			results = ValidateTaxGreaterThanTaxableAmounts(context, employeePaymentSummary, dataTemplate, payrollYear);
			if (results != null)
			{
				return results;
			}

			// Read once and shared by the last two checks.
			var etpTaxableComponent = CalculateEtpTaxableComponent(dataTemplate);

			results = ValidateEtpTaxGreaterThanEtpTaxableAmounts(context, employeePaymentSummary, dataTemplate, etpTaxableComponent);
			if (results != null)
			{
				return results;
			}

			results = ValidateEtpTaxFreeAmountWithoutEtpTaxableAmount(context, employeePaymentSummary, dataTemplate, etpTaxableComponent);

			return results;
		}

		/// <summary>
		/// Either amount alone, or both at 0, passes.
		/// </summary>
		public IUIValidationResult ValidateInvalidTerminationAndRedundancyAmountsForLumpSumA(IUIContext context, IUIEmployeePaymentSummary employeePaymentSummary, IElectronicReportingSpecificationDataTemplate dataTemplate)
		{
			var terminationAmount = CalculateATermination(dataTemplate);
			var redundancy = CalculateRedundancy(dataTemplate);

			if (terminationAmount > 0 && redundancy > 0)
			{
				return new UIValidationResult(employeePaymentSummary, string.Empty, Severity.Warning, UIValidationCode.PaymentSummary_InvalidTerminationAndRedundancyAmountsForLumpSumA, null, UIViewType.TaxationStatementEditor);
			}

			return null;
		}

		/// <summary>
		/// Tax equal to the taxable amount passes; only strictly greater tax warns, for example tax
		/// 600 against taxable 500.
		/// </summary>
		public IUIValidationResult ValidateTaxGreaterThanTaxableAmounts(IUIContext context, IUIEmployeePaymentSummary employeePaymentSummary, IElectronicReportingSpecificationDataTemplate dataTemplate, int payrollYear)
		{
			var tax = CalculateTax(dataTemplate);
			var taxableAmount = CalculateTaxableAmount(dataTemplate, payrollYear);

			if (tax <= taxableAmount)
			{
				return null;
			}

			return new UIValidationResult(employeePaymentSummary, string.Empty, Severity.Warning, UIValidationCode.PaymentSummary_TaxGreaterThanTaxableAmounts, null, UIViewType.TaxationStatementEditor);
		}

		public IUIValidationResult ValidateEtpTaxGreaterThanEtpTaxableAmounts(IUIContext context, IUIEmployeePaymentSummary employeePaymentSummary, IElectronicReportingSpecificationDataTemplate dataTemplate, decimal etpTaxableComponent)
		{
			var etpTaxWithheld = CalculateEtpTaxWithheld(dataTemplate);

			if (etpTaxWithheld <= etpTaxableComponent)
			{
				return null;
			}

			return new UIValidationResult(employeePaymentSummary, string.Empty, Severity.Warning, UIValidationCode.PaymentSummary_ETPTaxGreaterThanETPTaxableAmounts, null, UIViewType.TaxationStatementEditor);
		}

		public IUIValidationResult ValidateEtpTaxFreeAmountWithoutEtpTaxableAmount(IUIContext context, IUIEmployeePaymentSummary employeePaymentSummary, IElectronicReportingSpecificationDataTemplate dataTemplate, decimal etpTaxableComponent)
		{
			var etpTaxFreeComponent = CalculateEtpTaxFreeComponent(dataTemplate);

			if (etpTaxFreeComponent > 0 && etpTaxableComponent == 0)
			{
				return new UIValidationResult(employeePaymentSummary, string.Empty, Severity.Warning, UIValidationCode.PaymentSummary_ETPTaxFreeAmountWithoutETPTaxableAmount, null, UIViewType.TaxationStatementEditor);
			}

			return null;
		}

		public static IUIValidationResult ValidateMinimumAmount(IUIFringeBenefitEmployeePaymentSummaryField fringeBenefitEmployeePaymentSummaryField, decimal reportedAmount)
		{
			if (!ValidateMinimumFringeBenefitAmount(reportedAmount))
			{
				return new UIValidationResult(fringeBenefitEmployeePaymentSummaryField, string.Empty, Severity.Warning, UIValidationCode.EmployeePaymentSummary_FringeBenefitAmountMinimum, null, UIViewType.TaxationStatementEditor);
			}

			return null;
		}

		/// <summary>
		/// Zero is accepted as nothing reported; any other amount must be strictly above
		/// PayrollUtility.MinimumFringeBenefitAmount, so an amount equal to that minimum, or a
		/// negative one, fails.
		/// </summary>
		public static bool ValidateMinimumFringeBenefitAmount(decimal amount)
		{
			return amount == 0 || amount > PayrollUtility.MinimumFringeBenefitAmount;
		}

		/// <summary>
		/// True only for the two FBT form types, and then only when
		/// PayrollUtility.RequiresTwoPaymentSummaries agrees for the exempt and other amounts.
		/// </summary>
		public static bool ShouldPrintSecondPageForFbt(FormTemplateType formType, decimal exemptAmount, decimal otherAmount)
		{
			return (formType == FormTemplateType.FbtTypeA || formType == FormTemplateType.FbtTypeAsp) && PayrollUtility.RequiresTwoPaymentSummaries(exemptAmount, otherAmount);
		}

		/// <summary>
		/// A null summary is not printable, and the FBT second-page case is printable without
		/// looking at lines. Otherwise each line is matched by field id to the template's field
		/// lines, lines with no match are dropped, and at least one kept line must have an amount
		/// above zero.
		/// </summary>
		public static bool ValidatePrintable(UIEmployeePaymentSummary employeePaymentSummary, FormTemplateType formType, IPaymentSummaryAssistantContext context, UIPaymentSummarySession dataRecord)
		{
			var validator = context.CreateService<IEmployeePaymentSummaryService>();

			if (employeePaymentSummary == null)
			{
				return false;
			}

			var filteredLines = new UIReportableEmployeePaymentSummaryFieldList();
			filteredLines.SetContext(context);
			filteredLines.SetValidator(validator);

			if (ShouldPrintSecondPageForFbt(formType, employeePaymentSummary.ExemptFringeBenefitAmount, employeePaymentSummary.FringeBenefitAmount))
			{
				return true;
			}

			foreach (var item in employeePaymentSummary.ReportableEmployeePaymentSummaryFieldLines)
			{
				var lookupId = item.ReportablePaymentSummaryFieldId;

				var line = dataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.PaymentSummaryFieldLines
				.FirstOrDefault(a => a.Id == lookupId);
				if (line != null)
				{
					// Copies the template field's name and description onto the summary's own
					// line, so this check changes the summary's lines as a side effect.
					item.Name = line.Name;
					item.GeneratedDescription = line.Description;

					// On labour hire forms only gross, tax withheld and reportable superannuation
					// lines are kept; continue skips the individual rules below.
					if (formType == FormTemplateType.Ps2278 || formType == FormTemplateType.Ps2278Asp)
					{
						if (employeePaymentSummary.EmploymentBasis == EmploymentType.LabourHire)
						{
							if (item.Name == GrossPaymentName ||
								item.Name == TotalTaxWithheldName ||
								item.Name == "Reportable Superannuation")
							{
								filteredLines.Add(item);
							}

							continue;
						}
					}

					// When the basis is individual, the ETP form keeps only lines whose
					// names contain "ETP" and the INB form keeps only the others. Other bases and
					// other forms keep no lines, so they are never printable unless the FBT check
					// above returned true.
					if (employeePaymentSummary.EmploymentBasis == EmploymentType.Individual)
					{
						if (formType == FormTemplateType.Ps1998 || formType == FormTemplateType.Ps1998Asp)
						{
							if (line.Name.IndexOf("ETP", System.StringComparison.Ordinal) >= 0)
							{
								filteredLines.Add(item);
							}
						}

						if (formType == FormTemplateType.Inb || formType == FormTemplateType.InbAsp)
						{
							if (line.Name.IndexOf("ETP", System.StringComparison.Ordinal) == -1)
							{
								filteredLines.Add(item);
							}
						}
					}
				}
			}

			// On the ETP forms the summary also needs ETP information with a payment date; other
			// forms leave this true.
			var showEtp = true;

			if (formType == FormTemplateType.Ps1998 || formType == FormTemplateType.Ps1998Asp)
			{
				showEtp = employeePaymentSummary.EtpInformation != null && employeePaymentSummary.EtpInformation.PaymentDate.HasValue;
			}

			// Kept lines at 0 or below do not count, so a summary whose kept lines are all zero is
			// not printable.
			var hasAmounts = filteredLines.Any(e => e.Amount > 0);

			return hasAmounts && showEtp;
		}	
	}
}
