/*
 * Wraps an employee payment summary business object for the UI. It exposes the summary's lines as
 * typed UI field objects, which are built lazily and cached. It gives shortcut amount properties
 * for the superannuation, fringe benefit and exempt fringe benefit lines, each backed by a cached
 * link to the first line of that type. Email subject and message default from company preferences
 * depending on the submission kind. It can also copy employer super figures into the employee's
 * super line. Cleanup clears the links, and replacing the business object re-injects the new lines
 * into the cached list.
 */
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Framework.Attributes;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIEmployeePaymentSummary : UIObject<IEmployeePaymentSummary>, IUIEmployeePaymentSummary
    {
        /// <summary>
        /// Built on the first read of EtpInformation; it stays null while the business object has
        /// no ETP details.
        /// </summary>
        private UIEtpDetails _etpInformation;
        /// <summary>
        /// Cached UI wrappers for BusinessObject.Lines. Once built, the list is kept and only
        /// refreshed through OnBusinessObjectChanged.
        /// </summary>
        private UIReportableEmployeePaymentSummaryFieldList _reportableEmployeePaymentSummaryFieldLines;
        /// <summary>
        /// Subject and message hold user text; null or empty means the company default is loaded on
        /// the next read.
        /// </summary>
        private string _subject;
        private string _message;
        /// <summary>
        /// Starts true, so every new summary begins selected.
        /// </summary>
        private bool _checked = true;

        public UIEmployeePaymentSummary()
        { }

        public UIEmployeePaymentSummary(IEmployeePaymentSummary employeePaymentSummary)
            : base(employeePaymentSummary)
        { }

        protected override void OnBusinessObjectChanged()
        {
            base.OnBusinessObjectChanged();

            // Only a list that is already built is refreshed; if none exists yet, the getter
            // builds it from the new Lines on first read.
            _reportableEmployeePaymentSummaryFieldLines?.InjectBusinessObjectList(BusinessObject.Lines);
        }

        public int Id
        {
            get { return BusinessObject.Id; }
        }

        /// <summary>
        /// Called by InjectReportableEmployerSuper when the employer summary carries an explicit
        /// amount.
        /// </summary>
        public void SetDataToDirty()
        {
            IsDirty = true;
        }

        public UIEtpDetails EtpInformation
        {
            // The ?? only caches a non-null result, so when EtpInformation is null the check
            // repeats on every read.
            get { return _etpInformation ?? (_etpInformation = BusinessObject.EtpInformation != null ? BuildUIObject<IEtpDetails, UIEtpDetails>(BusinessObject.EtpInformation) : null); }
        }

        public int PaymentSummarySessionId
        {
            get { return BusinessObject.PaymentSummarySessionId; }
            set { BusinessObject.PaymentSummarySessionId = value; }
        }

        public bool IsOriginalSubmission
        {
            get { return BusinessObject.IsOriginalSubmission; }
            set
            {
                // The cached subject and message are cleared only on an actual change, so the next
                // read loads the default for the new kind while a same-value set keeps custom
                // text.
                if (value != BusinessObject.IsOriginalSubmission)
                {
                    ResetEmailMetadata();
                }

                BusinessObject.IsOriginalSubmission = value;
            }
        }

        [BusinessEntityPropertyMapping("Lines")]
        public UIReportableEmployeePaymentSummaryFieldList ReportableEmployeePaymentSummaryFieldLines
        {
            get
            {
                // The list is built once, and only when Lines is non-null; with null Lines the
                // property returns null.
                if (BusinessObject.Lines != null &&
                    _reportableEmployeePaymentSummaryFieldLines == null)
                {

                    var lineItems =
                        new List<IReportableEmployeePaymentSummaryField>();

                    foreach (var line in BusinessObject.Lines)
                    {
                        lineItems.Add(line);
                    }

                    _reportableEmployeePaymentSummaryFieldLines = new UIReportableEmployeePaymentSummaryFieldList();

                    // The order of type checks decides the wrapper: a line matching several
                    // interfaces gets the first match, and a line matching none is left out of the
                    // UI list but stays in BusinessObject.Lines.
                    foreach (var line in lineItems)
                    {
                        if (line is INameableEmployeePaymentSummaryField)
                        {
                            _reportableEmployeePaymentSummaryFieldLines.Add(BuildUIObject<INameableEmployeePaymentSummaryField, UINameableEmployeePaymentSummaryField>(line as INameableEmployeePaymentSummaryField));
                        }
                        else if (line is IStandardEmployeePaymentSummaryField)
                        {
                            _reportableEmployeePaymentSummaryFieldLines.Add(BuildUIObject<IStandardEmployeePaymentSummaryField, UIStandardEmployeePaymentSummaryField>(line as IStandardEmployeePaymentSummaryField));
                        }
                        else if (line is ISuperannuationEmployeePaymentSummaryField)
                        {
                            _reportableEmployeePaymentSummaryFieldLines.Add(BuildUIObject<ISuperannuationEmployeePaymentSummaryField, UISuperannuationEmployeePaymentSummaryField>(line as ISuperannuationEmployeePaymentSummaryField));
                        }
                        else if (line is IFringeBenefitEmployeePaymentSummaryField)
                        {
                            _reportableEmployeePaymentSummaryFieldLines.Add(BuildUIObject<IFringeBenefitEmployeePaymentSummaryField, UIFringeBenefitEmployeePaymentSummaryField>(line as IFringeBenefitEmployeePaymentSummaryField));
                        }
                        else if (line is IExemptFringeBenefitEmployeePaymentSummaryField)
                        {
                            _reportableEmployeePaymentSummaryFieldLines.Add(BuildUIObject<IExemptFringeBenefitEmployeePaymentSummaryField, UIExemptFringeBenefitEmployeePaymentSummaryField>(line as IExemptFringeBenefitEmployeePaymentSummaryField));
                        }
                    }

                    if (_reportableEmployeePaymentSummaryFieldLines != null && _reportableEmployeePaymentSummaryFieldLines.Count > 0)
                    {
                        // One validator service instance is created and shared by every line, and
                        // each line also gets this object's Context.
                        var validator = Context.CreateService<IEmployeePaymentSummaryService>();
                        foreach (var lineItem in _reportableEmployeePaymentSummaryFieldLines)
                        {
                            lineItem.SetContext(Context);
                            lineItem.SetValidator(validator);
                        }
                    }
                }

                return _reportableEmployeePaymentSummaryFieldLines;
            }
        }

        /// <summary>
        /// This method is been introduced to remove the default line items for PSummary
        /// </summary>
        public void RemoveDefaultLinesFromEmployeePaymentSummary()
        {
            // Selects lines with zero amount, zero generated amount and no edits, and ToList takes
            // the snapshot before removal starts. Only BusinessObject.Lines is changed; the cached
            // UI list keeps its wrappers.
            foreach (var lineItem in ReportableEmployeePaymentSummaryFieldLines
                .Where(sl => sl.Amount == 0 && sl.GeneratedAmount == 0 && !sl.IsDirty).Select(sl => sl.BusinessObject).ToList())
            {
                BusinessObject.Lines.Remove(lineItem);
            }
        }

        /// <summary>
        /// Cached link to the first superannuation line. SuperannuationGeneratedAmount and
        /// SuperannuationAmount both fill it, and Cleanup clears it.
        /// </summary>
        private UISuperannuationEmployeePaymentSummaryField _superannuationLineLink { get; set; }

        public decimal SuperannuationGeneratedAmount
        {
            get
            {
                if (_superannuationLineLink == null)
                {
                    _superannuationLineLink = ReportableEmployeePaymentSummaryFieldLines.OfType<UISuperannuationEmployeePaymentSummaryField>().FirstOrDefault();
                }

                // Returns 0 when the summary has no superannuation line.
                return _superannuationLineLink != null ? _superannuationLineLink.GeneratedAmount : 0;
            }
        }

        /// <summary>
        /// Copies base rules, then adds each validation rule declared for the line field type
        /// twice: once against SuperannuationAmount and once against FringeBenefitAmount on this
        /// facade.
        /// </summary>
        protected override IEnumerable<IUIBusinessRuleDescriptor> ExtendUIRules(IEnumerable<IUIBusinessRuleDescriptor> uiRules)
        {
            var extendedRules = base.ExtendUIRules(uiRules);
            var rules = new List<IUIBusinessRuleDescriptor>();

            if (extendedRules != null)
            {
                rules.AddRange(extendedRules);
            }

            if (ValidationService != null)
            {
                foreach (var businessRuleDescriptor in ValidationService.GetValidationRules(typeof(IReportableEmployeePaymentSummaryField)))
                {
                    var superannuationAmountRule = new Framework.BusinessRules.UIBusinessRuleDescriptor(GetType(), "SuperannuationAmount", businessRuleDescriptor);
                    rules.Add(superannuationAmountRule);

                    var fringeBenefitAmountRule = new Framework.BusinessRules.UIBusinessRuleDescriptor(GetType(), "FringeBenefitAmount", businessRuleDescriptor);
                    rules.Add(fringeBenefitAmountRule);
                }
            }

            return rules;
        }

        [MultiCurrencyAmountMapping(typeof(UISuperannuationEmployeePaymentSummaryField), "Amount")]
        public decimal SuperannuationAmount
        {
            get
            {
                if (_superannuationLineLink == null)
                {
                    _superannuationLineLink = ReportableEmployeePaymentSummaryFieldLines.OfType<UISuperannuationEmployeePaymentSummaryField>().FirstOrDefault();
                }

                return _superannuationLineLink != null ? _superannuationLineLink.Amount : 0;
            }
            set
            {
                // The line is looked up as the getter does; the value is dropped only when no
                // superannuation line exists.
                _superannuationLineLink = _superannuationLineLink ?? ReportableEmployeePaymentSummaryFieldLines.OfType<UISuperannuationEmployeePaymentSummaryField>().FirstOrDefault();
                if (_superannuationLineLink == null)
                {
                    return;
                }
                _superannuationLineLink.Amount = value;
            }
        }

        /// <summary>
        /// With generated 500 and amount 450 this is true. With no super line both sides read 0, so
        /// it is false.
        /// </summary>
        public bool HasUserChangedSuperAmount
        {
            get { return SuperannuationAmount != SuperannuationGeneratedAmount; }
        }

        /// <summary>
        /// Cached link to the first fringe benefit line, filled by FringeBenefitAmount and cleared
        /// by Cleanup.
        /// </summary>
        private UIFringeBenefitEmployeePaymentSummaryField _fringeBenefitLineLink { get; set; }

        public decimal FringeBenefitAmount
        {
            get
            {
                if (_fringeBenefitLineLink == null)
                {
                    _fringeBenefitLineLink =
                        ReportableEmployeePaymentSummaryFieldLines.OfType<UIFringeBenefitEmployeePaymentSummaryField>()
                            .FirstOrDefault();
                }

                return _fringeBenefitLineLink != null ? _fringeBenefitLineLink.Amount : 0;
            }
            set
            {
                // As with super, the line is looked up as the getter does.
                _fringeBenefitLineLink = _fringeBenefitLineLink ?? ReportableEmployeePaymentSummaryFieldLines.OfType<UIFringeBenefitEmployeePaymentSummaryField>().FirstOrDefault();
                if (_fringeBenefitLineLink != null)
                {
                    _fringeBenefitLineLink.Amount = value;
                }
            }
        }

        public UIFringeBenefitEmployeePaymentSummaryField FringeBenefitLineLink
        {
            // Returns only the cached link and does no lookup, so it stays null until
            // FringeBenefitAmount has been read or set.
            get { return _fringeBenefitLineLink; }
        }

        private UIExemptFringeBenefitEmployeePaymentSummaryField _exemptFringeBenefitLineLink { get; set; }

        public int DisplayExemptFringeBenefitAmount
        {
            get
            {
                // Convert.ToInt32 rounds a decimal to the nearest integer with ties to even: 10.5
                // gives 10 and 11.5 gives 12.
                return Convert.ToInt32(ExemptFringeBenefitAmount);
            }
            set
            {
                ExemptFringeBenefitAmount = value;
            }
        }

        /// <summary>
        /// Goes through ExemptFringeBenefitLineLink, so the lookup happens here. Reads give 0 and
        /// writes are dropped when no such line exists.
        /// </summary>
        public decimal ExemptFringeBenefitAmount
        {
            get { return ExemptFringeBenefitLineLink != null ? ExemptFringeBenefitLineLink.Amount : 0; }
            set
            {
                if (ExemptFringeBenefitLineLink != null)
                {
                    ExemptFringeBenefitLineLink.Amount = value;
                }
            }
        }

        public UIExemptFringeBenefitEmployeePaymentSummaryField ExemptFringeBenefitLineLink
        {
            get
            {
                // Unlike FringeBenefitLineLink, this getter performs the lookup itself and caches
                // the first match.
                if (_exemptFringeBenefitLineLink == null)
                {
                    _exemptFringeBenefitLineLink =
                        ReportableEmployeePaymentSummaryFieldLines.OfType<UIExemptFringeBenefitEmployeePaymentSummaryField>()
                            .FirstOrDefault();
                }

                return _exemptFringeBenefitLineLink;
            }
        }


        /// <summary>
        /// These employee details are plain stored values and are not read from or written to the
        /// business object.
        /// </summary>
        public int EmployeeId { get; set; }
        public EmploymentType EmploymentBasis { get; set; }
        public string EmployeeFullName { get; set; }
        public string EmployeeTFN { get; set; }
        public DateTime? EmployeeDateOfBirth { get; set; }
        public string EmployeeStreet { get; set; }
        public string EmployeeSuburb { get; set; }
        public string EmployeePostCode { get; set; }
        public string EmployeeState { get; set; }
        public string EmployeeCountry { get; set; }
        public string PaySlipEmail { get; set; }

        public String Subject
        {
            get
            {
                // An empty string counts as unset. Setting "" therefore brings back the default on
                // the next read, chosen by IsOriginalSubmission at that moment and then cached.
                if (string.IsNullOrEmpty(_subject))
                {
                    if (IsOriginalSubmission)
                    {
                        _subject = Context.CompanyPreferences.DefaultNewPaySummaryEmailSubject;
                    }
                    else
                    {
                        _subject = Context.CompanyPreferences.DefaultAmendmentPaySummaryEmailSubject;
                    }
                }

                return _subject;
            }

            set { _subject = value; }
        }

        public String Message
        {
            get
            {
                // Same rule as Subject: empty means the default body for the current submission
                // kind is loaded and cached.
                if (string.IsNullOrEmpty(_message))
                {
                    if (IsOriginalSubmission)
                    {
                        _message = Context.CompanyPreferences.DefaultNewPaySummaryEmailBody;
                    }
                    else
                    {
                        _message = Context.CompanyPreferences.DefaultAmendmentPaySummaryEmailBody;
                    }
                }

                return _message;
            }

            set
            {
                _message = value;
            }
        }

        /// <summary>
        /// Only the three line links are cleared; the next amount read looks them up again in the
        /// cached line list.
        /// </summary>
        public override void Cleanup()
        {
            _superannuationLineLink = null;
            _fringeBenefitLineLink = null;
            _exemptFringeBenefitLineLink = null;
        }

        /// <summary>
        /// After this call the next read of Subject or Message reloads the company default.
        /// </summary>
        public void ResetEmailMetadata()
        {
            _message = null;
            _subject = null;
        }

        public void ResetContextCompanyPreferences()
        {
            // Drops the context's cached company-level objects.
            Context.ResetCachedObjects(SetType.Company);
        }

        /// <summary>
        /// record associated with this PayrollDetails
        /// </summary>
        public Guid? PayrollDetailsUID { get; set; }

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// A new service is requested from Context on each call.
        /// </summary>
        protected override object GetValidator()
        {
            return Context.CreateService<IEmployeePaymentSummaryService>();
        }

        public void InjectReportableEmployerSuper(
            IEnumerable<IReportableEmployerPaymentSummary> reportableEmployerSuperLines)
        {
            // Works on the business object lines, not the UI wrappers. SingleOrDefault throws if
            // there is more than one super line, and the method does nothing when there is none.
            var employeeSuperField = BusinessObject.Lines.OfType<ISuperannuationEmployeePaymentSummaryField>().SingleOrDefault();

            if (employeeSuperField != null)
            {
                var employerSuperSummary =
                    reportableEmployerSuperLines
                    .SingleOrDefault(_l => _l.EmployeePayrollDetailsId == BusinessObject.EmployeePayrollDetailsId);

                if (employerSuperSummary != null)
                {
                    var generatedAmount = RoundingUtility.Truncate(employerSuperSummary.GeneratedAmount.GetValueOrDefault(), 0);
                    // When Amount is null it falls back to the already truncated generated value,
                    // so both fields receive the same figure.
                    var amount = RoundingUtility.Truncate(employerSuperSummary.Amount.GetValueOrDefault(generatedAmount), 0);

                    // Math.Max turns any negative result into 0 before it is stored.
                    employeeSuperField.GeneratedAmount = Math.Max(generatedAmount, 0);
                    employeeSuperField.Amount = Math.Max(amount, 0);

                    // An explicit employer amount counts as a user override and marks this summary
                    // dirty. A missing amount means the figures are purely generated, so the dirty
                    // state is reset.
                    if (employerSuperSummary.Amount != null)
                    {
                        SetDataToDirty();
                    }
                    else
                    {
                        ResetIsDirty();
                    }
                }
                else
                {
                    // With no employer summary for this employee, both super figures are zeroed
                    // and the summary is treated as unchanged.
                    employeeSuperField.GeneratedAmount = 0;
                    employeeSuperField.Amount = 0;
                    ResetIsDirty();
                }
            }
        }
    }
}
