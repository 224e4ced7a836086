/*
 * Backs a screen for one employee's payment summary within a payroll year's payment summary
 * session. Three integer parameters (session year, employee id, employee payment summary id) are
 * checked after initialisation and then read by position. The session is loaded through the
 * electronic reporting specification for that year's end date, and the employee summary, payroll
 * details, card, ETP details and line lists are each built lazily on first read and cached.
 * UpdateEPSLinesLists splits the summary's lines into ordinary and ETP lists, which
 * ValidateDataBeforeSave and SaveData use to decide whether ETP details are checked and kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VALNEVIK.ARLive.UI.PaymentSummaries.Helpers;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.API.Services.Entities;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Enums;
using VALNEVIK.Huxley.UI.Controllers.Base;
using VALNEVIK.Huxley.UI.Framework.Exception;
using VALNEVIK.Huxley.UI.Model.Facades.Cards;
using VALNEVIK.Huxley.UI.Model.Facades.Cards.EmployeePayroll;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.UI.Resources;
using VALNEVIK.Huxley.UI.Utilities;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.General;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Controllers {
    /// <summary>
    /// Its data record is the payment summary session, and the employee-level objects hang off that
    /// record and the controller parameters.
    /// </summary>
    public class EmployeePaymentSummaryInfoController : BaseControllerBusinessObject<IIntPaymentSummarySessionService, IPaymentSummarySession, UIPaymentSummarySession> {
        /// <summary>
        /// Loads the employee payment summary and payroll details for the lazy properties below.
        /// </summary>
        private readonly IEmployeePaymentSummaryInfoControllerHelper _controllerHelper;
        private readonly IMessageBoxAlert _messageBoxAlert;

        /// <summary>
        /// Builds the concrete helpers itself; the other constructor takes them as arguments
        /// instead.
        /// </summary>
        public EmployeePaymentSummaryInfoController() :
            this(new PaymentSummaryValidationHelper(), new EmployeePaymentSummaryInfoControllerHelper(), new MessageBoxAlert()) {}

        public EmployeePaymentSummaryInfoController(PaymentSummaryValidationHelper paymentSummaryValidationHelper, IEmployeePaymentSummaryInfoControllerHelper controllerHelper, IMessageBoxAlert messageBoxAlert) {
            _controllerHelper = controllerHelper;
            _messageBoxAlert = messageBoxAlert;
            PaymentSummaryValidationHelper = paymentSummaryValidationHelper;
        }

        /// <summary>
        /// Used only by Validate, which hands the line checks to it.
        /// </summary>
        private PaymentSummaryValidationHelper PaymentSummaryValidationHelper { get; set; }

        /// <summary>
        /// Looks up the reporting specification for the session year's end date and throws if none
        /// exists or it has never been saved (IsNew), because the session is fetched by that
        /// specification's Id.
        /// </summary>
        public override IPaymentSummarySession GetDataObject() {
            var service = Context.CreateService<IElectronicReportingSpecificationService>(false);
            var yearEndDate = DateUtility.PayrollYearEndDate(PaymentSummarySessionYear);
            var ers = service.GetElectronicReportingSpecification(yearEndDate);
            if (ers == null || ers.IsNew) {
                throw new HuxleyUIException(UIExceptionCode.ERSError_NotCompletelyConfigured);
            }
            return ObjectService.GetPaymentSummarySession(PaymentSummarySessionYear, ers.Id);
        }

        #region ETP

        /// <summary>
        /// Cached ETP details; SaveData resets it so the next read goes back to the summary.
        /// </summary>
        private UIEtpDetails _etpInformation;
        /// <summary>
        /// Returns the summary's own ETP details when it has them, otherwise a fresh blank set from
        /// the service. The blank set is not attached to the summary until SaveData finds a
        /// positive ETP amount.
        /// </summary>
        public UIEtpDetails EtpInformation {
            get {
                if (_etpInformation == null) {
                    if (EmployeePaymentSummary.EtpInformation != null) {
                        _etpInformation = EmployeePaymentSummary.EtpInformation;
                    }
                    else {
                        var service = Context.CreateService<IIntEmployeePaymentSummaryService>(false);
                        _etpInformation = ConstructUIModel<IEtpDetails, UIEtpDetails>(service.GetNewEtpInformation());
                    }
                }
                return _etpInformation;
            }
        }

        /// <summary>
        /// ETT information needs to be visible if PayrollYear < 2013 and basis is not labour hire or not set yet
        /// </summary>
        public bool IsEtpTransitionInfoVisible() {
            // Shown only for years before 2013 and when the employment basis is anything other
            // than labour hire, including not yet set.
            return PaymentSummarySessionYear < 2013 && EmployeePayrollDetailsEPS.EmploymentBasis != EmploymentType.LabourHire;
        }

        /// <summary>
        /// Returns false after showing a stop message on the first failed rule; callers should not
        /// save on false.
        /// </summary>
        public bool ValidateDataBeforeSave() {
            // Any ETP line with a positive amount needs a payment date; for example a single line
            // of 1000 with no date fails here.
            if (EmployeePaymentSummaryETPLines.Any(a => a.Amount > 0)) {
                if (EtpInformation == null || !EtpInformation.PaymentDate.HasValue) {
                    _messageBoxAlert.Show(MessageBoxAlertType.Stop, "A Payment Date must be entered.");
                    return false;
                }
            }

            // From payroll year 2013 a non-zero taxable ETP component (positive or negative) needs
            // a benefit type other than Unknown.
            if (DataRecord.PayrollYear > 2012) {
                // Only the line named exactly "ETP - Taxable component" is checked, so an amount
                // of -500 on it still needs a benefit type other than Unknown.
                if (EmployeePaymentSummaryETPLines.Where(a => a.Name == "ETP - Taxable component").Count(c => c.Amount != 0) > 0 &&
                    EtpInformation.BenefitType == EtpBenefitType.Unknown) {
                    _messageBoxAlert.Show(MessageBoxAlertType.Stop, Languages.EmployeePaymentSummaryInfo_ValidEtpCodeMsg);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Call ths to save TFN and the ETP Information.
        /// </summary>
        public void SaveData(bool saveTFN) {
            // Payroll details are written only when saveTFN is true and they are loaded, and the
            // TFN cache set is refreshed afterwards so cached TFN data matches the update.
            if (EmployeePayrollDetailsEPS != null & saveTFN) {
                var service = Context.CreateService<IEmployeePayrollDetailsService>(false);
                // Returning here also skips the summary save below.
                if (service == null) return;

                service.UpdateItem(EmployeePayrollDetailsEPS.BusinessObject);
                Context.RefreshCache(SetType.SetTFN);
            }

            if (EmployeePaymentSummary != null) {
                // ETP details are kept only when some ETP line is above zero; lines that are all
                // zero or negative clear them from the summary.
                if (EtpInformation != null && EmployeePaymentSummaryETPLines.Count(a => a.Amount > 0) > 0) {
                    EmployeePaymentSummary.BusinessObject.EtpInformation = EtpInformation.BusinessObject;
                } else {
                    EmployeePaymentSummary.BusinessObject.EtpInformation = null;
                }
                // Cleared so a later read of EtpInformation reloads from the summary just saved.
                _etpInformation = null;

                var service = Context.CreateService<IIntEmployeePaymentSummaryService>(false);
                if (service == null) return;
                // Default lines are taken off the summary before it is sent to the service.
                EmployeePaymentSummary.RemoveDefaultLinesFromEmployeePaymentSummary();
                service.UpdateItem(EmployeePaymentSummary.BusinessObject);
            }
        }

        #endregion

        #region Dependency Props

        protected override void OnAfterInitializedController() {
            base.OnAfterInitializedController();
            var parameters = EntInfo.Parameters;
            // Requires exactly three int parameters, in the order read by the three properties
            // below; anything else throws InvalidDataException.
            if (parameters == null || parameters.Count() != 3 || !parameters.All(p => p is int)) throw new InvalidDataException();
        }

        /// <summary>
        /// Position 0 is the session year, 1 the employee (also used as the card id), 2 the
        /// employee payment summary.
        /// </summary>
        public int PaymentSummarySessionYear => (int)EntInfo.Parameters[0];
        public int EmployeeId => (int)EntInfo.Parameters[1];
        public int EmployeePaymentSummaryId => (int)EntInfo.Parameters[2];

        #endregion

        #region Employee Payment Summary Record

        private UIReportableEmployeePaymentSummaryFieldList _employeePaymentSummaryLines;

        /// <summary>
        /// Reading either list builds both together through UpdateEPSLinesLists.
        /// </summary>
        public UIReportableEmployeePaymentSummaryFieldList EmployeePaymentSummaryLines {
            get {
                if (_employeePaymentSummaryLines == null) UpdateEPSLinesLists();
                return _employeePaymentSummaryLines;
            }
        }

        private UIReportableEmployeePaymentSummaryFieldList _employeePaymentSummaryETPLines;

        public UIReportableEmployeePaymentSummaryFieldList EmployeePaymentSummaryETPLines {
            get {
                if (_employeePaymentSummaryETPLines == null) UpdateEPSLinesLists();
                return _employeePaymentSummaryETPLines;
            }
        }

        /// <summary>
        /// Each new list gets the controller's context and the given service as its validator.
        /// </summary>
        private UIReportableEmployeePaymentSummaryFieldList CreateReportableEmployeePaymentSummaryFieldList(IEmployeePaymentSummaryService employeePaymentSummaryService) {
            var reportableEmployeePaymentSummaryFieldList = new UIReportableEmployeePaymentSummaryFieldList();
            reportableEmployeePaymentSummaryFieldList.SetContext(Context);
            reportableEmployeePaymentSummaryFieldList.SetValidator(employeePaymentSummaryService);
            return reportableEmployeePaymentSummaryFieldList;
        }

        /// <summary>
        /// Starts both lists empty on every call, so calling it again rebuilds them from the
        /// summary. With no summary, both lists stay empty.
        /// </summary>
        public void UpdateEPSLinesLists() {
            var employeePaymentSummaryService = Context.CreateService<IEmployeePaymentSummaryService>(false);

            _employeePaymentSummaryLines = CreateReportableEmployeePaymentSummaryFieldList(employeePaymentSummaryService);
            _employeePaymentSummaryETPLines = CreateReportableEmployeePaymentSummaryFieldList(employeePaymentSummaryService);
            if (EmployeePaymentSummary == null) return;

            // Populate the Name and GeneratedDescription of the UIReportableEmployeePaymentSummaryFieldList from its corrosponding UIReportablePaymentSummary collection
            foreach (var reportableEmployeePaymentSummaryField in EmployeePaymentSummary.ReportableEmployeePaymentSummaryFieldLines) {
                var lookupId = reportableEmployeePaymentSummaryField.ReportablePaymentSummaryFieldId;
                // Matches the line to a specification field by id, skipping fringe benefit fields;
                // a summary line whose field has no match is left out of both lists and keeps its
                // name and description unchanged.
                var displayLine = GetLinesForDisplay(DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.PaymentSummaryFieldLines).FirstOrDefault(a => a.Id == lookupId);
                if (displayLine != null) {
                    reportableEmployeePaymentSummaryField.Name = displayLine.Name;
                    reportableEmployeePaymentSummaryField.GeneratedDescription = displayLine.Description;
                    // Labour-hire workers see only the gross payment and tax withheld lines and never get
                    // ETP lines, so ValidateDataBeforeSave and SaveData find the ETP list empty
                    // for them.
                    if (EmployeePayrollDetailsEPS.EmploymentBasis == EmploymentType.LabourHire) {
                        // PD 8.0 Change To Avoid Displaying Other Lines
                        if (reportableEmployeePaymentSummaryField.Name == "Gross Payments" || reportableEmployeePaymentSummaryField.Name == "Total Tax Withheld")
                            _employeePaymentSummaryLines.Add(reportableEmployeePaymentSummaryField);
                    } else {
                        // For other bases, any name containing "ETP" goes to the ETP list; the
                        // rest go to the main list except "Reportable Superannuation", which
                        // appears in neither.
                        if (displayLine.Name.IndexOf("ETP") == -1) {
                            if (displayLine.Name != "Reportable Superannuation")
                                _employeePaymentSummaryLines.Add(reportableEmployeePaymentSummaryField);
                        }
                        else _employeePaymentSummaryETPLines.Add(reportableEmployeePaymentSummaryField);
                    }
                }
            }

            // Assign Context and Validator
            if (_employeePaymentSummaryLines != null) {
                // Each line kept gets the same context and validator as its list.
                foreach (var u in _employeePaymentSummaryLines) {
                    u.SetContext(Context);
                    u.SetValidator(employeePaymentSummaryService);
                }
            }
            if (_employeePaymentSummaryETPLines != null) {
                foreach (var u in _employeePaymentSummaryETPLines) {
                    u.SetContext(Context);
                    u.SetValidator(employeePaymentSummaryService);
                }
            }
        }

        /// <summary>
        /// Drops fields whose business object is a fringe benefit field, keeping the order of the
        /// rest.
        /// </summary>
        internal IEnumerable<UIReportablePaymentSummaryField> GetLinesForDisplay(UIReportablePaymentSummaryFieldList lines) {
            return lines.Where(a => !(a.BusinessObject is IFringeBenefitPaymentSummaryField));
        }

        #endregion

        #region Employee Payment Summary

        private UIEmployeePaymentSummary _employeePaymentSummary;

        /// <summary>
        /// Loaded once through the helper using the summary id parameter and the session record's
        /// Id, so it needs DataRecord to be available.
        /// </summary>
        public UIEmployeePaymentSummary EmployeePaymentSummary { get { return _employeePaymentSummary ?? (_employeePaymentSummary = _controllerHelper.GetEmployeePaymentSummary(Context, this, EmployeePaymentSummaryId, DataRecord.Id)); } }

        #endregion

        #region Card

        private UICard _cardEPS;

        /// <summary>
        /// Card associated with the Payment Summary
        /// </summary>
        public UICard CardEPS {
            get {
                if (_cardEPS == null) {
                    // The card is fetched by EmployeeId, so the card service id must be the
                    // employee's id; it is built and set up once, then cached.
                    var card = Context.CreateService<ICardService>(false).GetItemById(EmployeeId);
                    _cardEPS = ConstructUIModel<ICard, UICard>(card);
                    SetupUIModel(_cardEPS);
                }
                return _cardEPS;
            }
        }

        #endregion

        #region Employee Payroll Details

        private UIEmployeePayrollDetails _employeePayrollDetailsEPS;

        /// <summary>
        /// Employee Payroll Details associated with the Payment Summary
        /// </summary>
        public UIEmployeePayrollDetails EmployeePayrollDetailsEPS {
            get {
                // Loaded once through the helper by EmployeeId; its EmploymentBasis drives line
                // filtering and the ETP transition flag.
                return _employeePayrollDetailsEPS ?? (_employeePayrollDetailsEPS = _controllerHelper.GetEmployeePayrollDetails(Context, this, EmployeeId));
            }
        }

        #endregion

        // Helper Method for construction ui Model and setup it
        public UIModelToConstruct ConstructAndSetupUiModel<IDOToConvert, UIModelToConstruct>(IDOToConvert objRecord)
            where IDOToConvert : class
            where UIModelToConstruct : class, IUIObject<IDOToConvert> {
            // Same as ConstructUIModel followed by SetupUIModel, for callers outside the
            // controller.
            var uiObjModel = ConstructUIModel<IDOToConvert, UIModelToConstruct>(objRecord);
            SetupUIModel(uiObjModel);
            return uiObjModel;
        }

        #region DeathBenefitTyep & ETP Code

        /// <summary>
        /// Fixed three choices, with text localised for the current product profile.
        /// </summary>
        public List<KeyValuePair<DeathBenefitType, string>> GetDeathBenefitTypeList() {
            return new List<KeyValuePair<DeathBenefitType, string>> {
                new KeyValuePair<DeathBenefitType, string>(DeathBenefitType.ETPLumpSum, DeathBenefitType.ETPLumpSum.GetLocalisedText(ProductProfile)),
                new KeyValuePair<DeathBenefitType, string>(DeathBenefitType.SuperAnnuationDeath, DeathBenefitType.SuperAnnuationDeath.GetLocalisedText(ProductProfile)),
                new KeyValuePair<DeathBenefitType, string>(DeathBenefitType.SuperAnnuationDisability, DeathBenefitType.SuperAnnuationDisability.GetLocalisedText(ProductProfile))
            };
        }

        /// <summary>
        /// Unknown is offered as a choice so an unset value can be shown. From 2013
        /// ValidateDataBeforeSave rejects it when there is a taxable ETP amount.
        /// </summary>
        public List<KeyValuePair<EtpBenefitType, string>> GetEtpBenefitTypeList()
        {
            // The order here is the order the choices are listed in.
            return new List<KeyValuePair<EtpBenefitType, string>>
                        {
                            new KeyValuePair<EtpBenefitType, string>(EtpBenefitType.Unknown,
                                EtpBenefitType.Unknown.GetLocalisedText(ProductProfile)),
                            new KeyValuePair<EtpBenefitType, string>(EtpBenefitType.LifeBenefit,
                                EtpBenefitType.LifeBenefit.GetLocalisedText(ProductProfile)),
                            new KeyValuePair<EtpBenefitType, string>(EtpBenefitType.MultipleBenefit,
                                EtpBenefitType.MultipleBenefit.GetLocalisedText(ProductProfile)),
                            new KeyValuePair<EtpBenefitType, string>(EtpBenefitType.DeathBenefit,
                                EtpBenefitType.DeathBenefit.GetLocalisedText(ProductProfile))
                        };
        }

        /// <summary>
        /// Display text for each ETP code, used by GetTextForEtpCode.
        /// </summary>
        private static readonly Dictionary<EtpCodeType, string> EtpCodeTextMap = new Dictionary<EtpCodeType, string>() {
            { EtpCodeType.R, Languages.EmployeePaymentSummaryInfo_R_Text },
            { EtpCodeType.O, Languages.EmployeePaymentSummaryInfo_O_Text },
            { EtpCodeType.S, Languages.EmployeePaymentSummaryInfo_S_Text },
            { EtpCodeType.P, Languages.EmployeePaymentSummaryInfo_P_Text },
            { EtpCodeType.D, Languages.EmployeePaymentSummaryInfo_D_Text },
            { EtpCodeType.B, Languages.EmployeePaymentSummaryInfo_B_Text },
            { EtpCodeType.N, Languages.EmployeePaymentSummaryInfo_N_Text },
            { EtpCodeType.T, Languages.EmployeePaymentSummaryInfo_T_Text }
        };


        /// <summary>
        /// Allowed ETP codes for each benefit type. The first code of each array is the default.
        /// Unknown has no entry.
        /// </summary>
        private static readonly Dictionary<EtpBenefitType, EtpCodeType[]> EtpBenefitTypeCodesMap = new Dictionary<EtpBenefitType, EtpCodeType[]>() {
            { EtpBenefitType.LifeBenefit, new[] { EtpCodeType.R, EtpCodeType.O } },
            { EtpBenefitType.MultipleBenefit, new[] { EtpCodeType.S, EtpCodeType.P } },
            { EtpBenefitType.DeathBenefit, new[] { EtpCodeType.D, EtpCodeType.B, EtpCodeType.N, EtpCodeType.T } }
        };

        /// <summary>
        /// A null code or one not in the map gives an empty string instead of throwing.
        /// </summary>
        public string GetTextForEtpCode(EtpCodeType? codeType) { return codeType == null || !EtpCodeTextMap.ContainsKey(codeType.Value) ? string.Empty : EtpCodeTextMap[codeType.Value]; }
        /// <summary>
        /// False when the benefit type has no entry, such as Unknown, or when the code is null.
        /// </summary>
        public bool IsEtpCodeACodeOfBenefitType(EtpCodeType? etpCodeType, EtpBenefitType etpBenefitType) { return EtpBenefitTypeCodesMap.ContainsKey(etpBenefitType) && etpCodeType != null && etpCodeType.Value.In(EtpBenefitTypeCodesMap[etpBenefitType]); }
        /// <summary>
        /// Throws KeyNotFoundException for a benefit type with no entry, such as Unknown. Callers
        /// must pass LifeBenefit, MultipleBenefit or DeathBenefit; for example, MultipleBenefit gives S.
        /// </summary>
        public EtpCodeType GetDefaultEtpCodeTypeForEtpBenefitType(EtpBenefitType etpBenefitType) { return (EtpBenefitTypeCodesMap[etpBenefitType]).First(); }

        #endregion

        #region Payroll Year Date utility methods

        /// <summary>
        /// Uses the session record's PayrollYear, while GetDataObject uses the year parameter; both
        /// assume these agree.
        /// </summary>
        public DateTime PayrollYearStartDate { get { return DateUtility.PayrollYearStartDate(DataRecord.PayrollYear); } }

        public DateTime PayrollYearEndDate { get { return DateUtility.PayrollYearEndDate(DataRecord.PayrollYear); } }

        #endregion

        /// <summary>
        /// Checks the given summary's lines against the session's payroll year through the
        /// validation helper.
        /// </summary>
        public IUIValidationResult Validate(UIEmployeePaymentSummary employeePaymentSummary) {
            return PaymentSummaryValidationHelper.ValidateLines(Context, employeePaymentSummary, DataRecord.PayrollYear);
        }
    }
}
