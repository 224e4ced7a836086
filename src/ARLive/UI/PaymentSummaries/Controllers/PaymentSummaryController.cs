/*
 * Runs the payment summary assistant: it loads a session from the context container, attaches the
 * electronic reporting specification and its data template, and lets the pages edit company,
 * provider, field-to-category and per-employee summary data. Each save goes through the context
 * and then calls ResetData, which clears this controller's lazily built lists so they rebuild
 * against fresh data. Output runs through printed form batches, per-employee PDFs that are emailed
 * or saved, an Empdupe file and a verification report. ValidateSelectedPaymentSummaries is meant
 * to gate these outputs. The pages share three things: the context's EmployeePaymentSummaries
 * list, a SummaryCounter that each output run resets first, and the session store, which keeps the
 * checked selection across resets.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Linq;
using VALNEVIK.ARLive.UI.PaymentSummaries.Context;
using VALNEVIK.ARLive.UI.PaymentSummaries.Helpers;
using VALNEVIK.ARLive.UI.PaymentSummaries.Models;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.Notification;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.ApplicationServices.Container.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.API.Reports;
using VALNEVIK.Huxley.RF.Framework;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Enums;
using VALNEVIK.Huxley.UI.Controllers.Base;
using VALNEVIK.Huxley.UI.Controllers.Helpers;
using VALNEVIK.Huxley.UI.Controllers.OnlineBackupRestore;
using VALNEVIK.Huxley.UI.Framework.Exception;
using VALNEVIK.Huxley.UI.Framework.Utilities.Telemetry;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Cards;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.UI.Resources;
using VALNEVIK.Huxley.UI.Utilities;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Controllers
{
    /// <summary>
    /// The base controller generics bind this controller to the session service, the business
    /// interface and its UI wrapper, so DataRecord is a UIPaymentSummarySession. The backup and
    /// restore interface is met by IsOnlineBackupRestoreEnabled near the end.
    /// </summary>
    public class PaymentSummaryController :
        BaseControllerBusinessObject<IIntPaymentSummarySessionService, IPaymentSummarySession, UIPaymentSummarySession>
        , IOnlineBackupRestoreEnabled
    {
        #region Fields

        /// <summary>
        /// Set to false at the start of each print run and changed afterwards only by
        /// PrintingCompleted_EventHandler, so it reflects the most recent run alone.
        /// </summary>
        public bool PaymentSummariesWerePrinted { get; set; }

        /// <summary>
        /// Raised after a dialog has made the summaries reload, so bound views can rebind to the
        /// newly built summary objects.
        /// </summary>
        public event EventHandler RefreshViewBindings;

        private readonly IMessageBoxAlert _messageBoxAlert;

        /// <summary>
        /// Handed to PdfHelper for naming the PDF files written when emailing or saving summaries.
        /// </summary>
        private readonly PaymentSummaryNameGenerator _paymentSummaryNameGenerator;

        /// <summary>
        /// IsEtpInformationMissing compares the session's payroll year against this. Years 2013 and
        /// later are checked for missing ETP codes; 2012 is skipped.
        /// </summary>
        private const int EtpCodeIntroductionYear = 2013;
        private readonly PaymentSummaryValidationHelper _paymentSummaryValidationHelper;
        private readonly FileOpsHelper _fileOpsHelper;

        /// <summary>
        /// One counter is shared by printing, emailing and saving. Each of those runs calls
        /// ResetCounter first, so the message shown afterwards counts only that run.
        /// </summary>
        private readonly SummaryCounter _summaryCounter;
        private readonly IFormsFactory _formsFactory;

        private IOnlineBackupRestoreHelper _onlineBackupRestoreHelper;
        /// <summary>
        /// Lazy cache behind StandardPaymentSummaryFieldLines. PaymentSummariesReset sets it to
        /// null so it rebuilds from the current template.
        /// </summary>
        private List<UIReportablePaymentSummaryField> _standardPaymentSummaryFieldLines;
        /// <summary>
        /// Lazy cache behind PayrollCategories. Neither reset method clears it, so the same
        /// category objects keep their Checked, ReadOnly and InUseByName values across ResetData.
        /// </summary>
        private IList<UIPaymentSummaryAssistantStandardPayrollCategorySummary> _payrollCategories;
        /// <summary>
        /// Id of the template field whose payroll categories are currently shown as checked. While
        /// it is null, StorePreviousPaymentField has nothing to write back.
        /// </summary>
        private int? _currentPaymentSummaryId;
        /// <summary>
        /// Lazy subset behind EmployeePaymentSummarySuper. EmployeePaymentSummariesReset clears it
        /// on every reset.
        /// </summary>
        private UIEmployeePaymentSummaryList _employeePaymentSummarySuperList;
        /// <summary>
        /// Lazy subset behind EmployeePaymentSummaryFringeBenefit. It is cleared together with the
        /// super list.
        /// </summary>
        private UIEmployeePaymentSummaryList _employeePaymentSummaryFringeBenefit;
        /// <summary>
        /// Snapshots keyed by employee id, taken by StoreFringeBenefitValues. They stay null until
        /// that method runs, so RestoreFringeBenefitValues must come after it.
        /// </summary>
        private Dictionary<int, decimal> _fringeBenefitValues;
        private Dictionary<int, decimal> _exemptFringeBenefitValues;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds concrete helpers and takes the forms factory from RFFactory, then chains to the
        /// injecting constructor so both paths set the same fields.
        /// </summary>
        public PaymentSummaryController()
            : this(new PaymentSummaryValidationHelper(), new MessageBoxAlert(), new SummaryCounter(), new PaymentSummaryNameGenerator(), RFFactory.GetFormsFactory(), new FileOpsHelper())
        {
        }

        /// <summary>
        /// Takes every helper from the caller so each can be replaced. The summary counter and
        /// forms factory passed here are the ones used by every print, email and save call.
        /// </summary>
        public PaymentSummaryController(PaymentSummaryValidationHelper paymentSummaryValidationHelper, IMessageBoxAlert messageBoxAlert, SummaryCounter summaryCounter,PaymentSummaryNameGenerator paymentSummaryNameGenerator, IFormsFactory formsFactory, FileOpsHelper fileOpsHelper)
        {
            _summaryCounter = summaryCounter;
            _messageBoxAlert = messageBoxAlert;
            _paymentSummaryNameGenerator = paymentSummaryNameGenerator;
            _paymentSummaryValidationHelper = paymentSummaryValidationHelper;
            _formsFactory = formsFactory;
            _fileOpsHelper = fileOpsHelper;

            // PS logic seems to operate when DataRecord is null. Specifically, assistant container is being populated when
            // the context container is null, which is not the intention.
            OnResetDataSuppressResetContextContainer = true;
        }

        /// <summary>
        /// Sets only the backup and restore helper. Otherwise IsOnlineBackupRestoreEnabled creates
        /// that helper on first use.
        /// </summary>
        public PaymentSummaryController(IOnlineBackupRestoreHelper onlineBackupRestoreHelper)
        {
            _onlineBackupRestoreHelper = onlineBackupRestoreHelper;
        }

        /// <summary>
        /// Exposes the shared counter so a caller can read the results of the last print, email or
        /// save run.
        /// </summary>
        public SummaryCounter ReportSummary
        {
            get
            {
                return _summaryCounter;
            }
        }

        /// <summary>
        /// Runs the action under a wait animation. The animation is disposed when the using block
        /// ends, even if the action throws.
        /// </summary>
        public void PerformActionWithWaitAnimationSpinner(Action action, bool? disableForm = null)
        {
            // When no value is passed, the form is disabled only for more than 50 summaries. For
            // example, 51 summaries disable it and 50 leave it enabled; a null list counts as
            // none.
            disableForm = disableForm ?? (EmployeePaymentSummaries != null && EmployeePaymentSummaries.Count > 50);

            using (Context.Presenter.CreateWaitAnimation(null, disableForm.Value, true, true, ""))
                action();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Casts the base context on every access. A context that does not implement
        /// IPaymentSummaryAssistantContext throws InvalidCastException here.
        /// </summary>
        public new IPaymentSummaryAssistantContext Context
        {
            get { return (IPaymentSummaryAssistantContext)base.Context; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loading a data object always yields the session from a fresh container. No other lookup
        /// is made.
        /// </summary>
        public override IPaymentSummarySession GetDataObject()
        {
            return GetNewItem();
        }

        /// <summary>
        /// Asks the context for a new container and returns its session, but only when a saved
        /// specification exists.
        /// </summary>
        public override IPaymentSummarySession GetNewItem()
        {
            var container = Context.GetNewContainerObject();
            // A missing specification, or one still marked IsNew, means the assistant was opened
            // without a prepared container, so it throws instead of returning a session with no
            // specification.
            if (container.ElectronicReportingSpecification == null || container.ElectronicReportingSpecification.IsNew)
            {
                throw new HuxleyUIException(UIExceptionCode.ControllerCannotFindContainerForContext);
            }

            return container.PaymentSummarySession;
        }

        protected override void OnAfterDataRecordCreated(UIPaymentSummarySession dataRecord)
        {
            // After the wizard this shouldn't throw, but it will if you try to use the assistant directly instead
            // of using it from the wizard.
            SetupElectronicReportingSpecFromContainer(dataRecord, Context.GetContainerObject());
        }

        protected override void OnAfterDataRecordLoaded(UIPaymentSummarySession dataRecord)
        {
            // After the wizard this shouldn't throw, but it will if you try to use the assistant directly instead
            // of using it from the wizard.
            SetupElectronicReportingSpecFromContainer(dataRecord, Context.GetContainerObject());
        }

        /// <summary>
        /// Created and loaded records both come through here. The container's specification is
        /// injected first, and the data template is injected into that specification.
        /// </summary>
        private void SetupElectronicReportingSpecFromContainer(UIPaymentSummarySession dataRecord, IPaymentSummaryAssistantContainer container)
        {
            dataRecord.InjectElectronicReportingSpec(container.ElectronicReportingSpecification);

            // The template has nowhere to go without a specification, so this step is skipped when
            // the injected specification turned out null.
            if (dataRecord.ElectronicReportingSpecification != null)
            {
                dataRecord.ElectronicReportingSpecification.InjectElectronicReportingSpecificationDataTemplate(container.ElectronicReportingSpecificationDataTemplate);
            }
        }

        /// <summary>
        /// The container is refreshed before ResetData because the reset rebuilds DataRecord and
        /// the cached lists from whatever the container now holds.
        /// </summary>
        public void RefreshBasicData(IPaymentSummaryAssistantContainer container)
        {
            Context.RefreshContainerBasicData(container);
            ResetData();
        }

        /// <summary>
        /// Built from the template's field lines on first access and reused until a reset clears
        /// it.
        /// </summary>
        public List<UIReportablePaymentSummaryField> StandardPaymentSummaryFieldLines
        {
            get
            {
                // Keeps only the UIStandardPaymentSummaryField lines. Other field line kinds in
                // the template do not appear here or in anything derived from this list.
                return _standardPaymentSummaryFieldLines ??
                       (_standardPaymentSummaryFieldLines = DataRecord.ElectronicReportingSpecification
                           .ElectronicReportingSpecificationDataTemplate.PaymentSummaryFieldLines
                           .Where(a => a is UIStandardPaymentSummaryField)
                           .ToList());
            }
        }

        /// <summary>
        /// Filters the standard list again, so a nameable field must also be a standard field to
        /// appear. Each access builds a new list.
        /// </summary>
        public List<UINameablePaymentSummaryField> NameablePaymentSummaryFieldLines
        {
            get { return StandardPaymentSummaryFieldLines.Where(a => a is UINameablePaymentSummaryField).Cast<UINameablePaymentSummaryField>().ToList(); }
        }

        /// <summary>
        /// Copies the company's name, address and contact details into the template, but only while
        /// the company name still equals the placeholder tested below, so saved edits are not
        /// overwritten.
        /// </summary>
        public void SetDefaultCompanyInformation()
        {
            // only default the values once
            // we'll assume this if the company name is the placeholder itself
            if (DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.CompanyDetails.CompanyName == "HuxleyRemove")
            {
                AddressLinesBlock address = AddressLinesUtility.GetAddressLinesBlock(Context.Company.Address);

                var details = DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.CompanyDetails;
                // Change notifications are suppressed while several fields are written and turned
                // back on afterwards, so the UI does not react once per property.
                details.SuppressUIPropertyChanged = true;

                // Each copy is skipped only when both source and target are empty. For example,
                // source "" with target "X" sets the target to "", while both being null leaves
                // the target untouched.
                if (!String.IsNullOrEmpty(Context.Company.CompanyName) || !String.IsNullOrEmpty(details.CompanyName))
                    details.CompanyName = Context.Company.CompanyName;

                if (!String.IsNullOrEmpty(address.Line1) || !String.IsNullOrEmpty(details.StreetAddress1))
                    details.StreetAddress1 = address.Line1;

                if (!String.IsNullOrEmpty(address.Line2) || !String.IsNullOrEmpty(details.StreetAddress2))
                    details.StreetAddress2 = address.Line2;

                if (!String.IsNullOrEmpty(address.Suburb) || !String.IsNullOrEmpty(details.City))
                    details.City = address.Suburb;

                if (!String.IsNullOrEmpty(address.State) || !String.IsNullOrEmpty(details.State))
                    details.State = address.State;

                if (!String.IsNullOrEmpty(address.Postcode) || !String.IsNullOrEmpty(details.Postcode))
                    details.Postcode = address.Postcode;

                if (!String.IsNullOrEmpty(address.Country) || !String.IsNullOrEmpty(details.Country))
                    details.Country = address.Country;

                details.SuppressUIPropertyChanged = false;

                // The contact block gets the same copy rule as the company block, using the
                // company's phone, fax, email, ABN and ABN branch.
                var detailsContact = DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.CompanyContactDetails;
                detailsContact.SuppressUIPropertyChanged = true;
                // The contact name is cleared every time, whatever the company holds.
                detailsContact.Name = String.Empty; // no default

                if (!String.IsNullOrEmpty(Context.Company.PhoneNumber) || !String.IsNullOrEmpty(detailsContact.Phone))
                    detailsContact.Phone = Context.Company.PhoneNumber;

                if (!String.IsNullOrEmpty(Context.Company.FaxNumber) || !String.IsNullOrEmpty(detailsContact.Fax))
                    detailsContact.Fax = Context.Company.FaxNumber;

                if (!String.IsNullOrEmpty(Context.Company.Email) || !String.IsNullOrEmpty(detailsContact.Email))
                    detailsContact.Email = Context.Company.Email;

                if (!String.IsNullOrEmpty(Context.Company.ABN) || !String.IsNullOrEmpty(detailsContact.AbnOrWpn))
                    detailsContact.AbnOrWpn = Context.Company.ABN;

                if (!String.IsNullOrEmpty(Context.Company.ABNBranch) || !String.IsNullOrEmpty(detailsContact.AbnBranch))
                    detailsContact.AbnBranch = Context.Company.ABNBranch;

                detailsContact.SuppressUIPropertyChanged = false;
            }
        }

        /// <summary>
        /// Declared static, so the value is shared by every controller instance in the process, not
        /// only this one.
        /// </summary>
        private static bool _useThirdPartyServiceProvider;
        public bool UseThirdPartyServiceProvider
        {
            get
            {
                return _useThirdPartyServiceProvider;
            }
            set
            {
                _useThirdPartyServiceProvider = value;
            }
        }

        public bool IsFbtExempt
        {
            get;
            set;
        }

        /// <summary>
        /// Adds or removes the provider blocks on the template to match the caller's choice. An
        /// existing block is never replaced, and nothing is removed when none exists.
        /// </summary>
        public void UseThirdPartyServiceProviderUpdate(bool yes)
        {
            if (yes)
            {
                if (DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.ProviderDetails == null)
                {
                    var assitantContainer = Context.GetContainerObject();
                    var newProviderDetails = assitantContainer.NewProviderDetails;
                    var newProviderContacts = assitantContainer.NewProviderContactDetails;
                    var factory = Context.CreateService<IElectronicReportingSpecificationDataTemplateService>();
                    // Objects the container prepared in advance are used first. The template
                    // service creates new ones only when the container has none.
                    if (newProviderDetails == null)
                    {
                        newProviderDetails = factory.GetNewProviderDetails();
                    }
                    if (newProviderContacts == null)
                    {
                        newProviderContacts = factory.GetNewProviderContactDetails();
                    }
                    // Contact details are set before provider details. ProviderDetails is the
                    // value later tested to decide whether provider data exists.
                    DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.SetProviderContactDetails(newProviderContacts);
                    DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.SetProviderDetails(newProviderDetails);
                }
            }
            else
            {
                // Opting out removes both blocks, but only when provider details are present.
                if (DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.ProviderDetails != null)
                {
                    DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.SetProviderDetails(null);
                    DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.SetProviderContactDetails(null);
                }
            }
        }

        /// <summary>
        /// Clears the standard field cache and the loaded field id, so after a reset the first
        /// ChangeSelectedPaymentField has no previous field to store.
        /// </summary>
        private void PaymentSummariesReset()
        {
            _standardPaymentSummaryFieldLines = null;
            _currentPaymentSummaryId = null;
        }

        /// <summary>
        /// Saves the session and the template together with the third-party flag, then reloads. A
        /// validation failure is handled instead of thrown, and in that case no reset happens.
        /// </summary>
        public void SavePaymentSummaryCompanyDetailsData()
        {
            try
            {
                // UseThirdPartyServiceProvider is passed as it stands, so it must already hold the
                // user's choice when this runs.
                Context.SavePaymentSetupCompanyDetailsData(DataRecord.BusinessObject, DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.BusinessObject, UseThirdPartyServiceProvider);

                // need to get the data back out again due to the need to create the provider entries if they
                // don't already exist
                ResetData();
            }
            catch (HuxleyValidationException e)
            {
                HandleValidationException(e);
            }
        }

        /// <summary>
        /// Saves the session and template with the provider data, using the same reload and
        /// validation handling as the company details save.
        /// </summary>
        public void SavePaymentSummaryProviderDetailsData()
        {
            try
            {
                Context.SavePaymentSetupProviderDetailsData(DataRecord.BusinessObject, DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.BusinessObject);
                ResetData();
            }
            catch (HuxleyValidationException e)
            {
                HandleValidationException(e);
            }
        }

        /// <summary>
        /// Saving field definitions can change which lines each employee summary carries, so the
        /// summary list is rebuilt from the container before the reset.
        /// </summary>
        public void SavePaymentSummaryFieldsData()
        {
            Context.SavePaymentSummarySetupFieldsData(DataRecord.BusinessObject, DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.BusinessObject);

            IPaymentSummaryAssistantContainer container = Context.GetContainerObject();
            // ConstructUiEmployeePaymentSummaryList also adds the template's default lines and
            // refreshes line names, so the rebuilt list reflects the new field setup.
            Context.EmployeePaymentSummaries = ConstructUiEmployeePaymentSummaryList(container.EmployeePaymentSummaries.ToListWithCheck());
            ResetData();
        }

        public void SavePaymentSummarySetupData()
        {
            Context.SavePaymentSummarySetupData(DataRecord.BusinessObject, DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.BusinessObject);
            ResetData();
        }

        public void ReinjectResetData()
        {
            ResetData();
        }

        /// <summary>
        /// Clears this controller's caches before the base reset, so properties read during or
        /// after the reset rebuild against the new DataRecord.
        /// </summary>
        protected override void OnResetData(bool repopulateOnly)
        {
            EmployeePaymentSummariesReset();
            PaymentSummariesReset();

            // The base is always called with false, whatever repopulateOnly held.
            base.OnResetData(false);
        }

        /// <summary>
        /// Saves only checked summaries that changed. Afterwards it pushes the saved business
        /// objects back into the existing UI summaries, resets, and restores the review page
        /// selection.
        /// </summary>
        public void SavePaymentSummaryEmployeeData()
        {
            if (SelectedEmployeePaymentSummaries == null || SelectedEmployeePaymentSummaries.Count <= 0)
                return;

            SetIsOriginalSubmissionToSelectedSummaries();

            // A summary is saved when it is dirty, new (Id 0), or has any dirty line. For example,
            // a clean summary with one edited line still qualifies.
            var uiSummariesToBeSaved = SelectedEmployeePaymentSummaries.Where(e => e.IsDirty || e.Id == 0 || e.ReportableEmployeePaymentSummaryFieldLines.Any(sl => sl.IsDirty)).ToList();
            if (!uiSummariesToBeSaved.Any())
                return;

            // Default lines are stripped from the UI summaries in place before saving, so only
            // real lines reach the store.
            uiSummariesToBeSaved.ForEach(a => a.RemoveDefaultLinesFromEmployeePaymentSummary());

            var summariesToBeSaved = uiSummariesToBeSaved.Select(a => a.BusinessObject).ToList();
            // The service returns the saved summaries, and those returned objects replace the ones
            // that were sent.
            var updatedSummaries = Context.SavePaymentSummaryEmployeeData(summariesToBeSaved).EmployeePaymentSummaries.ToListWithCheck();

            // The default lines are added back to the returned business objects so the UI
            // summaries regain their full line set.
            AddLinesToEmployeePaymentSummaries(updatedSummaries);

            // Matching uses EmployeePayrollDetailsId, not the summary id, because a new summary
            // sent with Id 0 comes back with its stored id.
            foreach (var updatedEmployeePayment in updatedSummaries)
            {
                var existingSummary = EmployeePaymentSummaries.FirstOrDefault(eps => eps.BusinessObject.EmployeePayrollDetailsId == updatedEmployeePayment.EmployeePayrollDetailsId);
                if (existingSummary != null)
                    existingSummary.InjectBusinessObject(updatedEmployeePayment);
            }

            ResetData();
            // ResetData can drop the checked state, so the selection saved by
            // StoreReviewPageSelectedEmployeePays is applied again here.
            RetreiveReviewPageSelectedEmployeePays();
        }

        public void SetIsOriginalSubmissionToSelectedSummaries()
        {
            // Copies the context's original-or-amendment flag onto each checked summary before it
            // is saved.
            SelectedEmployeePaymentSummaries.ForEach(eps => eps.IsOriginalSubmission = Context.IsOriginalSubmission);
        }

        public void SavePaymentSummaryReportableEmployeeSuperData(bool warnAboutNonZeroSuperLines)
        {
            if (warnAboutNonZeroSuperLines)
            {
                // The warning only informs the user. The save below runs whether or not any
                // summary has a nonzero super amount.
                if (EmployeePaymentSummarySuper.Any(paymentSummary => paymentSummary.SuperannuationAmount != 0m))
                    _messageBoxAlert.Show(MessageBoxAlertType.OK, Languages.PayrollPaymentSummary_ReportableSuperAmountsWarning_Message, Languages.PayrollPaymentSummary_ReportableSuperAmountsWarning_TitleCaption);
            }
            SavePaymentSummaryEmployeeData();
        }

        /// <summary>
        /// Returns true when it found a summary needing attention and opened its info dialog. It
        /// returns true even if the user then cancels that dialog.
        /// </summary>
        public bool IsEtpInformationMissing(IUIViewPresenter presenter)
        {
            //Added an up-front check to see if any of the calculated employee payment summaries are missing an ETP Code value, and if present we'll pop the EP Info card
            if (CurrentPayrollYear >= EtpCodeIntroductionYear)
            {
                // Only summaries that carry ETP information are considered. The first one without
                // a code is opened; any others wait for a later call.
                var etpCodeMissing = EmployeePaymentSummaries.FirstOrDefault(s => s.EtpInformation != null && s.EtpInformation.EtpCode == null);
                if (etpCodeMissing != null)
                {
                    _messageBoxAlert.Show(MessageBoxAlertType.OK, Languages.EmployeePaymentSummaryInfo_EtpCodeMissingDtls, Languages.EmployeePaymentSummaryInfo_EtpCodeMissingTitle);
                    LaunchEmployeePaymentSummaryInformation(etpCodeMissing, presenter);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Opens the payment summary info dialog and reloads everything only when the dialog
        /// returns a non-null result. A null summary returns false without opening anything.
        /// </summary>
        public bool LaunchEmployeePaymentSummaryInformation(UIEmployeePaymentSummary paymentSummaryReview, IUIViewPresenter presenter)
        {
            if (paymentSummaryReview == null)
                return false;

            // The dialog receives the payroll year, employee id and summary id in that order. The
            // summary id is also passed as the entity id.
            var entityInfo = new EntityInfo(typeof(UIEmployeePaymentSummary), paymentSummaryReview.Id, EditMode.UsedInConjunctionWithAnotherUIEvent,
                new object[]
                {
                    DataRecord.PayrollYear,
                    paymentSummaryReview.EmployeeId,
                    paymentSummaryReview.Id
                });
            // Any non-null dialog result counts as accepted. Null means the user left without a
            // change that needs reloading.
            var returnObj = presenter.ShowUIViewDialog(UIViewType.PayrollPaymentSummaryInfo, entityInfo) != null;
            if (returnObj)
            {
                ResetData();
                // The reload runs under the spinner, which disables the form for more than 50
                // summaries. Bindings are notified only after the new objects exist.
                PerformActionWithWaitAnimationSpinner(RefreshEmployeePaymentSummaries);

                if (RefreshViewBindings != null)
                    RefreshViewBindings(this, new EventArgs());
            }
            return returnObj;
        }

        /// <summary>
        /// Opens the employee card, then reloads and notifies bindings whatever the dialog
        /// returned, with no spinner.
        /// </summary>
        private void LaunchEmployeeDetail(UIEmployeePaymentSummary employeeSummary, CardDetailType cardDetailType, IUIViewPresenter presenter, CardDetailPayrollSubType cardDetailPayrollSubType = CardDetailPayrollSubType.OtherPayrollInfoCard)
        {
            if (employeeSummary == null)
                return;

            // The payroll sub-type is passed only when the payroll details tab is requested. Every
            // other detail type receives just the card type and detail type.
            object[] parameters = cardDetailType == CardDetailType.PayrollDetails
                ? new object[] { CardType.Employee, cardDetailType, cardDetailPayrollSubType }
                : new object[] { CardType.Employee, cardDetailType };

            var entityInfo = new EntityInfo(typeof(UICard), employeeSummary.EmployeeId, EditMode.UsedInConjunctionWithAnotherUIEvent, parameters);

            presenter.ShowUIViewDialog(UIViewType.CardDetails, entityInfo);

            ResetData();
            RefreshEmployeePaymentSummaries();

            if (RefreshViewBindings != null)
                RefreshViewBindings(this, new EventArgs());
        }

        /// <summary>
        /// The print result message is shown only when the completed event reported that printing
        /// happened.
        /// </summary>
        public void ShowMessageBoxAlertForPaymentSummaryPrint()
        {
            if (PaymentSummariesWerePrinted)
            {
                _messageBoxAlert.Show(MessageBoxAlertType.OK, _summaryCounter.GetPrintPaymentSummaryMessage());
            }
        }

        /// <summary>
        /// Returns whether the printer reported that it printed. The completed handler is attached
        /// once, however often this is called.
        /// </summary>
        public bool PrintPaymentSummaryReport(IEnumerable<UIEmployeePaymentSummary> getEmployeePaymentSummaryToPrint, int numberOfCopiesToPrint = 1)
        {
            _summaryCounter.ResetCounter();
            var employeePaymentEvents = getEmployeePaymentSummaryToPrint.ToList();

            PaymentSummariesWerePrinted = false;
            // Removing the handler before adding it keeps exactly one subscription on the shared
            // forms factory, however many times this method runs.
            _formsFactory.PrintingCompleted -= PrintingCompleted_EventHandler;
            _formsFactory.PrintingCompleted += PrintingCompleted_EventHandler;

            Dictionary<FormTemplateDefinition, IEnumerable<FormPrintingParams>> formsBatch;

            // The context's flag picks the form set: original forms, or the amendment forms ending
            // in Asp.
            if (Context.IsOriginalSubmission)
            {
                formsBatch =
                    CreateOriginalFormsBatch(employeePaymentEvents, numberOfCopiesToPrint);
            }
            else
            {
                formsBatch =
                    CreateAmendedFormsBatch(employeePaymentEvents, numberOfCopiesToPrint);
            }

            // Form types with no printable entries were left out of the batch, so the factory
            // receives only templates that have work to print.
            _formsFactory.PrintForms(formsBatch);

            ShowMessageBoxAlertForPaymentSummaryPrint();

            // Returns whatever the completed handler set by the time PrintForms returns. If the
            // event has not fired by then, the result stays false.
            return PaymentSummariesWerePrinted;
        }

        /// <summary>
        /// Individual summaries go to both the INB form and the ETP (PS1998) form. Labour-hire
        /// summaries use their own form. Summaries of any other basis are
        /// skipped.
        /// </summary>
        private Dictionary<FormTemplateDefinition, IEnumerable<FormPrintingParams>> CreateOriginalFormsBatch(List<UIEmployeePaymentSummary> employeePaymentEvents, int numberOfCopiesToPrint)
        {
            var printInbParms = new List<FormPrintingParams>();
            var printEtpParms = new List<FormPrintingParams>();
            var printPsLabourHireParms = new List<FormPrintingParams>();

            foreach (var evt in employeePaymentEvents)
            {
                // One individual summary makes two checks here, one against the INB form and one
                // against the PS1998 form, and each check is validated and counted on its own.
                AddFormParam(printInbParms, evt, e => e.EmploymentBasis == EmploymentType.Individual, FormTemplateType.Inb, numberOfCopiesToPrint);
                AddFormParam(printEtpParms, evt, e => e.EmploymentBasis == EmploymentType.Individual, FormTemplateType.Ps1998, numberOfCopiesToPrint);
                AddFormParam(printPsLabourHireParms, evt, e => e.EmploymentBasis == EmploymentType.LabourHire, FormTemplateType.Ps2278, numberOfCopiesToPrint);
            }


            var formsBatch = new Dictionary<FormTemplateDefinition, IEnumerable<FormPrintingParams>>();
            AddPrintJobsToBatch(formsBatch, FormTemplateType.Inb, printInbParms);
            AddPrintJobsToBatch(formsBatch, FormTemplateType.Ps1998, printEtpParms);
            AddPrintJobsToBatch(formsBatch, FormTemplateType.Ps2278, printPsLabourHireParms);

            return formsBatch;
        }

        /// <summary>
        /// Built the same way as the original batch, but with the amendment form types. A caller
        /// sees no difference except the forms printed.
        /// </summary>
        private Dictionary<FormTemplateDefinition, IEnumerable<FormPrintingParams>> CreateAmendedFormsBatch(List<UIEmployeePaymentSummary> employeePaymentEvents, int numberOfCopiesToPrint)
        {
            var printInbAmendmentParms = new List<FormPrintingParams>();
            var printEtpAmendmentParms = new List<FormPrintingParams>();
            var printPsAmendmentLabourHireParms = new List<FormPrintingParams>();

            foreach (var evt in employeePaymentEvents)
            {
                AddFormParam(printInbAmendmentParms, evt, e => e.EmploymentBasis == EmploymentType.Individual, FormTemplateType.InbAsp, numberOfCopiesToPrint);
                AddFormParam(printEtpAmendmentParms, evt, e => e.EmploymentBasis == EmploymentType.Individual, FormTemplateType.Ps1998Asp, numberOfCopiesToPrint);
                AddFormParam(printPsAmendmentLabourHireParms, evt, e => e.EmploymentBasis == EmploymentType.LabourHire, FormTemplateType.Ps2278Asp, numberOfCopiesToPrint);
            }

            var formsBatch = new Dictionary<FormTemplateDefinition, IEnumerable<FormPrintingParams>>();
            AddPrintJobsToBatch(formsBatch, FormTemplateType.InbAsp, printInbAmendmentParms);
            AddPrintJobsToBatch(formsBatch, FormTemplateType.Ps1998Asp, printEtpAmendmentParms);
            AddPrintJobsToBatch(formsBatch, FormTemplateType.Ps2278Asp, printPsAmendmentLabourHireParms);

            return formsBatch;
        }

        /// <summary>
        /// Empty job lists are skipped, so no form template appears in the batch without at least
        /// one entry.
        /// </summary>
        private static void AddPrintJobsToBatch(Dictionary<FormTemplateDefinition, IEnumerable<FormPrintingParams>> formsBatch, FormTemplateType formType, List<FormPrintingParams> printJobs)
        {
            if (printJobs.Count > 0)
            {
                formsBatch.Add(new FormTemplateDefinition(formType), printJobs);
            }
        }

        /// <summary>
        /// Any other argument type is ignored, which leaves PaymentSummariesWerePrinted unchanged.
        /// </summary>
        private void PrintingCompleted_EventHandler(object sender, EventArgs e)
        {
            var completedEventArgs = e as PrintingStatusChangedEventArgs;
            if (completedEventArgs != null)
            {
                PaymentSummariesWerePrinted = completedEventArgs.HasPrinted;
            }
        }

        /// <summary>
        /// Adds a print entry for one summary and one form type, but only if the summary matches
        /// that form's employment basis and passes the print check.
        /// </summary>
        private void AddFormParam(List<FormPrintingParams> formsParams, UIEmployeePaymentSummary employeePaymentEvt, Func<UIEmployeePaymentSummary, bool> isFormType, FormTemplateType formType, int copies = 1)
        {
            // Summaries that do not match the basis test are neither added nor counted for this
            // form.
            if (isFormType.Invoke(employeePaymentEvt))
            {
                var isValidatePrintable = ValidatePrintable(employeePaymentEvt, formType);
                if (isValidatePrintable)
                {
                    var printSingleEvent = new FormPrintingParams(employeePaymentEvt.Id);
                    printSingleEvent.NoOfCopies = copies;
                    formsParams.Add(printSingleEvent);
                }
                // Every matching summary is counted, printable or not. The counter's message can
                // therefore report both the number printed and the number skipped.
                _summaryCounter.Increment(formType, isValidatePrintable);
            }
        }

        /// <summary>
        /// Sends one email for each employee entry, attaching the PDFs that PdfHelper writes to the
        /// temp folder, then shows one summary message for the whole run.
        /// </summary>
        public void EmailPaymentSummaries(IEnumerable<EmployeeWithEmail> employeeWithEmail, INotificationHelper notificationHelper)
        {
            _summaryCounter.ResetCounter();
            //  Need to get this from the container in-case we don't completely reset the entire card.
            int payrollYear = Context.GetContainerObject().PayrollYear;
            foreach (var empEmail in employeeWithEmail)
            {
                // PdfHelper returns the names of the files it wrote. Each name becomes a file
                // attachment, and the final true argument is the one that differs from the save
                // path.
                var attachmentContent = PdfHelper
                    .SavesPaymentSummaryFormsPdf(
                        _summaryCounter,
                        Context,
                        DataRecord,
                        _paymentSummaryNameGenerator,
                        _formsFactory,
                        empEmail.UiEmployeePaymentSummary,
                        Path.GetTempPath(),
                        payrollYear,
                        Context.IsOriginalSubmission,
                        true)
                        .Select(name => new AttachmentContent
                        {
                            ContentLocation = name,
                            Type = AttachmentContentType.File
                        })
                    .ToList();
                // The message goes out without a form, taking its address, subject and body from
                // the caller's entry.
                notificationHelper.SendMessageWithoutForm(empEmail.EmailAddress, empEmail.Subject, empEmail.Message, EmailResourceType.Memory, null, attachmentContent);
            }
            // The counter was reset at the start, so this message covers only this email run.
            _messageBoxAlert.Show(MessageBoxAlertType.OK, _summaryCounter.GetEmailPaymentSummaryMessage());
        }

        /// <summary>
        /// Writes PDFs for the checked summaries into the chosen folder. The counter is reset, but
        /// no message is shown here.
        /// </summary>
        public void SavePaymentSummaries(string folderPath)
        {
            _summaryCounter.ResetCounter();
            //  Need to get this from the container in-case we don't completely reset the entire card.
            int payrollYear = Context.GetContainerObject().PayrollYear;
            // The selection is copied into a list before the loop, so the set of summaries is
            // fixed while files are written.
            foreach (var uiEmployeePaymentSummary in EmployeePaymentSummaries.Where(e => e.Checked).ToList())
            {
                PdfHelper
                    .SavesPaymentSummaryFormsPdf(
                        _summaryCounter,
                        Context,
                        DataRecord,
                        _paymentSummaryNameGenerator,
                        _formsFactory,
                        uiEmployeePaymentSummary,
                        folderPath,
                        payrollYear, Context.IsOriginalSubmission,
                        false);
            }
        }

        /// <summary>
        /// Builds an Empdupe file from the session, the file service and the product name. Only the
        /// ids of the checked summaries are passed in.
        /// </summary>
        public void CreateEmpdupeFile(string eMpdupeFileName)
        {
            var factory = Context.CreateService<IElectronicReportingSpecificationFileService>();

            var empdupFile = new EmpdupFile(DataRecord.BusinessObject, factory, new ProductName(Context.ProductProfile), _fileOpsHelper);
            empdupFile.Create(GetSelectedEmployeePaymentSummaries(), eMpdupeFileName);
        }

        /// <summary>
        /// Returns summary ids, not employee ids, for every checked summary in list order.
        /// </summary>
        private List<int> GetSelectedEmployeePaymentSummaries()
        {
            return EmployeePaymentSummaries
                .Where(x => x.Checked)
                .Select(x => x.Id)
                .ToList();
        }

        /// <summary>
        /// Built once from the payroll category lookup and reused afterwards. Only category types
        /// found in PayrollCategoryTypeMap appear.
        /// </summary>
        public IList<UIPaymentSummaryAssistantStandardPayrollCategorySummary> PayrollCategories
        {
            get
            {
                // The list is ordered by group order and then by description, so categories of one
                // group stay together in alphabetical order.
                return _payrollCategories ??
                       (_payrollCategories = GetLookups<IPayrollCategoriesLookup>()
                           .Where(c => UIPaymentSummaryAssistantStandardPayrollCategorySummary.PayrollCategoryTypeMap.ContainsKey(c.Type))
                           .Select(c => new UIPaymentSummaryAssistantStandardPayrollCategorySummary(c.Id, c.Description, c.Type))
                           .OrderBy(a => a.GroupOrder)
                           .ThenBy(b => b.Description)
                           .ToList());
            }
        }

        /// <summary>
        /// The order matters: the old field's check state is stored before LoadSelectedPaymentField
        /// clears the checks, and read-only flags are set last against the new selection.
        /// </summary>
        public void ChangeSelectedPaymentField(int fieldId)
        {
            StorePreviousPaymentField();
            LoadSelectedPaymentField(fieldId);
            SetPayrollCategoryReadOnlyFlag(fieldId);
        }

        /// <summary>
        /// Replaces the previous field's categories, in both the UI object and its business object,
        /// with whatever categories are checked now. Nothing happens while no field is loaded.
        /// </summary>
        private void StorePreviousPaymentField()
        {
            if (_currentPaymentSummaryId.HasValue)
            {
                // clear it out
                var selectedItemPS =
                    DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate
                    .PaymentSummaryFieldLines.OfType<UIStandardPaymentSummaryField>()
                    .FirstOrDefault(x => x.Id == _currentPaymentSummaryId.Value);
                if (selectedItemPS != null)
                {
                    // Both collections are emptied first, so unchecking every category leaves the
                    // field with no categories.
                    selectedItemPS.RelatedPayrollCategories.Clear();

                    // do it for the businessobject as well
                    selectedItemPS.BusinessObject.RelatedPayrollCategories.Clear();

                    var payrollSettingFactory = Context.CreateService<IElectronicReportingSpecificationDataTemplateService>();

                    // One new reference is requested for each checked category. The i-th reference
                    // is then paired with the i-th checked category, so the counts must match.
                    var selectedPayrollCategories = PayrollCategories.Where(x => x.Checked).ToList();
                    var count = selectedPayrollCategories.Count();
                    if (count > 0)
                    {
                        var newCategoryRefs = Context.GetNewStandardPaymentSummaryFieldPayrollCategoryRef(count);

                        // Each reference records the category's type and id and is added to the
                        // business object. A UI wrapper with context and validator is built for
                        // the UI collection.
                        for (int i = 0; i < count; ++i)
                        {
                            var category = selectedPayrollCategories.ElementAt(i);

                            var newCategoryRef = newCategoryRefs[i];
                            newCategoryRef.PayrollCategoryTypeEnum = category.Type;
                            newCategoryRef.PayrollCategoryId = category.Id;

                            // store it in the business object
                            selectedItemPS.BusinessObject.RelatedPayrollCategories.Add(newCategoryRef);

                            // store it in the ui object
                            var uiCat = ConstructUIModel<IStandardPaymentSummaryFieldPayrollCategoryRef, UIStandardPaymentSummaryFieldPayrollCategoryRef>(newCategoryRef);
                            uiCat.SetContext(Context);
                            uiCat.SetValidator(payrollSettingFactory);
                            selectedItemPS.RelatedPayrollCategories.Add(uiCat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the check boxes to the categories of the newly selected field. Reselecting the
        /// field already loaded changes nothing.
        /// </summary>
        private void LoadSelectedPaymentField(int fieldId)
        {
            // Returning early keeps the user's unsaved checks when the same field is selected
            // again.
            if (_currentPaymentSummaryId.HasValue && _currentPaymentSummaryId.Value == fieldId)
            {
                return;
            }

            // reset
            foreach (var category in PayrollCategories)
            {
                // Every category is unchecked before the new field's set is applied, so no check
                // carries over from the previous field.
                if (category.Checked)
                    category.Checked = false;
            }

            // set
            var selectedItemPSStandard =
                    DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate
                        .PaymentSummaryFieldLines
                        .OfType<UIStandardPaymentSummaryField>()
                        .FirstOrDefault(x => x.Id == fieldId);
            // _currentPaymentSummaryId changes only when the field is found. An unknown id leaves
            // everything unchecked and keeps the old id.
            if (selectedItemPSStandard != null)
            {
                foreach (var fieldCategoryRef in selectedItemPSStandard.RelatedPayrollCategories)
                {
                    foreach (var category in PayrollCategories.Where(x => x.Id == fieldCategoryRef.PayrollCategoryId))
                    {
                        category.Checked = true;
                    }
                }

                _currentPaymentSummaryId = fieldId;
            }
        }

        /// <summary>
        /// Marks each category used by another standard field as read-only, and records that
        /// field's name, so one category cannot be mapped to two fields.
        /// </summary>
        private void SetPayrollCategoryReadOnlyFlag(int fieldId)
        {
            var selectedItemPSStandard =
                DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate
                    .PaymentSummaryFieldLines
                    .OfType<UIStandardPaymentSummaryField>()
                    .FirstOrDefault(x => x.Id == fieldId);

            //the current value can be cleared before this encountered, so return early if so
            if (selectedItemPSStandard == null)
                return;

            // reset
            foreach (var category in PayrollCategories)
            {
                // Only checked categories have ReadOnly cleared. An unchecked category keeps any
                // read-only flag from an earlier call.
                if (category.Checked)
                    category.ReadOnly = false;
            }

            // get the rest of the fields and mark the categories as readonly
            var otherPaymentSummaryFields = DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate
                    .PaymentSummaryFieldLines
                    .OfType<UIStandardPaymentSummaryField>()
                    .Where(x => x.Id != selectedItemPSStandard.Id);
            // If several other fields use the same category, InUseByName ends up as the name of
            // the last one visited.
            foreach (var field in otherPaymentSummaryFields)
            {
                // get payrollcategories associated with the field 
                foreach (var categoryFromOtherFields in field.RelatedPayrollCategories)
                {
                    // mark the ones that are in use
                    var category = PayrollCategories.FirstOrDefault(a => a.Id == categoryFromOtherFields.PayrollCategoryId);
                    
                    if (category != null)
                    {
                        category.ReadOnly = true;
                        category.InUseByName = field.Name;
                    }
                }
            }
        }

        /// <summary>
        /// Clears ReadOnly only on categories that are checked, in the same way as the reset step
        /// in SetPayrollCategoryReadOnlyFlag.
        /// </summary>
        public void ResetPayrollCategoryReadOnlyFlag()
        {
            foreach (var category in PayrollCategories)
            {
                if (category.Checked)
                    category.ReadOnly = false;
            }
        }

        /// <summary>
        /// Individual totals for the verify page, set by PaymentSummaryVerifyPageActivated as
        /// preformatted strings.
        /// </summary>
        public string IndividualRecords { get; private set; }
        public string IndividualTaxWithheld { get; private set; }
        public string IndividualGrossPayments { get; private set; }

        /// <summary>
        /// ETP totals for the verify page. Labour-hire summaries never add to them.
        /// </summary>
        public string EtpRecords { get; private set; }
        public string EtpTaxWithheld { get; private set; }
        public string EtpGrossPayments { get; private set; }


        /// <summary>
        /// Labour-hire totals for the verify page. Their record count uses only tax withheld and
        /// gross payment lines.
        /// </summary>
        public string LabourHireRecords { get; private set; }
        public string LabourHireTaxWithheld { get; private set; }
        public string LabourHireGrossPayments { get; private set; }

        /// <summary>
        /// Builds the verification-page totals from the checked summaries. Other bases are
        /// excluded. Individuals count as individuals and labour-hire workers count
        /// as labour hire. Only positive line amounts count. Amounts are formatted as currency in
        /// the current culture.
        /// </summary>
        public void PaymentSummaryVerifyPageActivated()
        {
            // Template fields are found by these exact names. Single() below throws if a name is
            // missing or appears more than once among the standard fields.
            const string typeTotalTaxWithheld = "Total Tax Withheld";
            const string typeTotalGrossPayments = "Gross Payments";

            const string typeEtpTaxWithheld = "ETP - Tax Withheld";
            const string typeEtpTotalTaxableComponent = "ETP - Taxable component";
            const string typeEtpTaxFreeComponent = "ETP - Tax free component";
            const string typeExemptForeignIncome = "Exempt Foreign Income";


            var taxWithheldId = StandardPaymentSummaryFieldLines.Where(a => a.Name == typeTotalTaxWithheld).Select(a => a.Id).Single();
            var grossPaymentsId = StandardPaymentSummaryFieldLines.Where(a => a.Name == typeTotalGrossPayments).Select(a => a.Id).Single();
            var etpWithheldTaxId = StandardPaymentSummaryFieldLines.Where(a => a.Name == typeEtpTaxWithheld).Select(a => a.Id).Single();
            var etpTotalTaxableComponentId = StandardPaymentSummaryFieldLines.Where(a => a.Name == typeEtpTotalTaxableComponent).Select(a => a.Id).Single();
            var etpTaxFreeComponentId = StandardPaymentSummaryFieldLines.Where(a => a.Name == typeEtpTaxFreeComponent).Select(a => a.Id).Single();
            var exemptForeignIncomeId = StandardPaymentSummaryFieldLines.Where(a => a.Name == typeExemptForeignIncome).Select(a => a.Id).Single();


            // Only checked summaries count. Those with the Other basis are dropped here and never
            // reach the totals below.
            var emps = SelectedEmployeePaymentSummaries.Where(a => a.EmploymentBasis != EmploymentType.Other).ToList();

            var individualRecords = 0;
            decimal individualTaxWithheld = 0;
            decimal individualGrossPayments = 0;

            var etpRecords = 0;
            decimal etpTaxWithheld = 0;
            decimal etpGrossPayments = 0;

            var labourHireRecords = 0;
            decimal labourHireTaxWithheld = 0;
            decimal labourHireGrossPayments = 0;

            foreach (var emp in emps)
            {
                // Only positive amounts are summed. A line of -50 adds nothing and does not by
                // itself make the summary count as a record.
                if (emp.EmploymentBasis == EmploymentType.Individual || emp.EmploymentBasis == EmploymentType.LabourHire)
                {
                    var taxWithheldTotal = emp.ReportableEmployeePaymentSummaryFieldLines.Where(a => a.ReportablePaymentSummaryFieldId == taxWithheldId && a.Amount > 0).ToList();

                    if (taxWithheldTotal.Any())
                    {
                        if (emp.EmploymentBasis == EmploymentType.Individual)
                            individualTaxWithheld += taxWithheldTotal.Sum(a => a.Amount);
                        else
                            labourHireTaxWithheld += taxWithheldTotal.Sum(a => a.Amount);
                    }

                    var grossPaymentTotal = emp.ReportableEmployeePaymentSummaryFieldLines.Where(a => a.ReportablePaymentSummaryFieldId == grossPaymentsId && a.Amount > 0).ToList();

                    if (grossPaymentTotal.Any())
                    {
                        if (emp.EmploymentBasis == EmploymentType.Individual)
                            individualGrossPayments += grossPaymentTotal.Sum(a => a.Amount);
                        else
                            labourHireGrossPayments += grossPaymentTotal.Sum(a => a.Amount);
                    }

                    // Positive lines on field ids 33, 34 or 35 are collected here for the fallback
                    // record count below.
                    var amounts = emp.ReportableEmployeePaymentSummaryFieldLines.Where(a => a.ReportablePaymentSummaryFieldId == 33 || a.ReportablePaymentSummaryFieldId == 34 || a.ReportablePaymentSummaryFieldId == 35).Where(a => a.Amount > 0).ToList();

                    // Example: an individual with tax withheld 500 and gross 2000 adds one record,
                    // 500 and 2000. With neither line positive, the id 33 to 35 lines or any other
                    // qualifying positive line can still add the record.
                    if (taxWithheldTotal.Any() || grossPaymentTotal.Any())
                    {
                        if (emp.EmploymentBasis == EmploymentType.Individual)
                            individualRecords ++;
                        else
                            labourHireRecords ++;
                    }
                    else if (amounts.Any())
                    {
                        // single out the ids 33, 34 or 35 so that these records count for the Individuals report
                        if (emp.EmploymentBasis == EmploymentType.Individual)
                            individualRecords ++;
                    }
                    else if (emp.ReportableEmployeePaymentSummaryFieldLines.Any(r => r.Amount > 0 && r.ReportablePaymentSummaryFieldId != exemptForeignIncomeId && r.ReportablePaymentSummaryFieldId != etpTotalTaxableComponentId && r.ReportablePaymentSummaryFieldId != etpTaxFreeComponentId)
                        && emp.EmploymentBasis == EmploymentType.Individual)
                    {
                        // this handles the case where someone is an individual but is missing all the above cases
                        individualRecords ++;
                    }
                }

                // Labour-hire summaries stop here. Individuals go on to the ETP totals, so one
                // person can count under both individuals and ETP.
                if (emp.EmploymentBasis == EmploymentType.LabourHire)
                    continue;

                // ETP gross is the sum of the positive taxable and tax-free component lines. For
                // example, taxable 3000 plus tax-free 1000 adds 4000 and one ETP record.
                var etps = emp.ReportableEmployeePaymentSummaryFieldLines.Where(a => a.ReportablePaymentSummaryFieldId == etpTotalTaxableComponentId || a.ReportablePaymentSummaryFieldId == etpTaxFreeComponentId ).Where(a => a.Amount > 0).ToList();
                if (etps.Any())
                {
                    etpRecords ++;
                    etpGrossPayments += etps.Sum(a => a.Amount);
                }
                // ETP tax is summed for any positive ETP tax line, even when no component line is
                // positive, so tax can exist without an ETP record.
                var etpTax = emp.ReportableEmployeePaymentSummaryFieldLines.Where(a => a.ReportablePaymentSummaryFieldId == etpWithheldTaxId && a.Amount > 0).ToList();
                if (etpTax.Any())
                {
                    etpTaxWithheld += etpTax.Sum(a => a.Amount);
                }

            }

            // Counts use the "d" format and amounts use "c", which formats currency in the current
            // culture.
            IndividualRecords = individualRecords.ToString("d");
            IndividualTaxWithheld = individualTaxWithheld.ToString("c");
            IndividualGrossPayments = individualGrossPayments.ToString("c");

            EtpRecords = etpRecords.ToString("d");
            EtpTaxWithheld = etpTaxWithheld.ToString("c");
            EtpGrossPayments = etpGrossPayments.ToString("c");

            LabourHireRecords = labourHireRecords.ToString("d");
            LabourHireTaxWithheld = labourHireTaxWithheld.ToString("c");
            LabourHireGrossPayments = labourHireGrossPayments.ToString("c");
        }

        /// <summary>
        /// Clears both lazy subsets so the next read rebuilds them from the current
        /// EmployeePaymentSummaries.
        /// </summary>
        private void EmployeePaymentSummariesReset()
        {
            _employeePaymentSummarySuperList = null;
            _employeePaymentSummaryFringeBenefit = null;
        }

        /// <summary>
        /// Uses the template's business object to add its default lines to each summary through the
        /// service. The summaries are changed in place.
        /// </summary>
        private void AddLinesToEmployeePaymentSummaries(IEnumerable<IEmployeePaymentSummary> employeePaymentSummaries)
        {
            var factory = Context.CreateService<IEmployeePaymentSummaryService>();
            var espt = DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.BusinessObject;

            foreach (var eps in employeePaymentSummaries)
            {
                factory.AddDefaultLinesToEmployeePaymentSummary(eps, espt);
            }
        }

        /// <summary>
        /// Wraps business summaries in UI objects and fills each one from the lookups: employee
        /// ids, tax and contact details, name, first address, and line names from the template.
        /// </summary>
        private UIEmployeePaymentSummaryList ConstructUiEmployeePaymentSummaryList(IList<IEmployeePaymentSummary> employeePaymentSummaries)
        {
            // Default lines are added before wrapping, so the UI list sees every template line.
            AddLinesToEmployeePaymentSummaries(employeePaymentSummaries);

            var factory = Context.CreateService<IEmployeePaymentSummaryService>();
            var uiEmployeePaymentSummaryList = new UIEmployeePaymentSummaryList(employeePaymentSummaries);
            uiEmployeePaymentSummaryList.SetContext(Context);
            uiEmployeePaymentSummaryList.SetValidator(factory);

            // GetLookups throws when a lookup type is missing, so all three must be loaded before
            // a list is built.
            var cards = GetLookups<ICardLookup>();
            var addresses = GetLookups<ICardAddressLookup>();

            var paymentDetails = GetLookups<IEmployeePayrollDetailsLookup>();

            foreach (var eps in uiEmployeePaymentSummaryList)
            {
                eps.SetContext(Context);
                eps.SetValidator(factory);

                // First() throws if a summary's payroll details, or that employee's card or
                // address entry, is missing from the lookups.
                var payrollDetails = paymentDetails.First(l => l.Id == eps.BusinessObject.EmployeePayrollDetailsId);
                eps.EmployeeId = payrollDetails.EmployeeId;
                eps.PayrollDetailsUID = payrollDetails.UID;
                eps.EmploymentBasis = payrollDetails.EmploymentType;

                eps.EmployeeTFN = payrollDetails.TaxFileNumber;
                eps.EmployeeDateOfBirth = payrollDetails.DateOfBirth;
                eps.PaySlipEmail = payrollDetails.PaySlipEmail;

                var employee = cards.First(l => l.Id == payrollDetails.EmployeeId);
                // The name is formatted as trimmed surname, comma, given name. For example, "Smith
                // " and " Jo" become "Smith, Jo".
                eps.EmployeeFullName = string.Format("{0}, {1}", employee.Name.Trim(), employee.Name2.Trim());

                // Takes the address with the lowest AddressIndex. If the card has none, the
                // address fields stay as they were.
                var address =
                addresses.First(l => l.Id == payrollDetails.EmployeeId)
                    .Addresses
                    .OrderBy(a => a.AddressIndex)
                    .FirstOrDefault();

                if (address != null)
                {
                    eps.EmployeeStreet = address.Street;
                    eps.EmployeeSuburb = address.City;
                    eps.EmployeePostCode = address.PostalCode;
                    eps.EmployeeState = address.State;
                    eps.EmployeeCountry = address.Country;
                }

                // Each line takes its name and description from the template field with the same
                // id. Lines with no matching field keep their current text.
                foreach (var fieldLine in eps.ReportableEmployeePaymentSummaryFieldLines)
                {
                    var lookupId = fieldLine.ReportablePaymentSummaryFieldId;
                    var templateField =
                        DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate
                            .PaymentSummaryFieldLines
                            .FirstOrDefault(a => a.Id == lookupId);
                    if (templateField != null)
                    {
                        fieldLine.Name = templateField.Name;
                        fieldLine.GeneratedDescription = templateField.Description;
                    }
                }
            }

            return uiEmployeePaymentSummaryList;
        }

        /// <summary>
        /// Reads the context's cached lookup data for the type and throws a UI exception instead of
        /// returning an empty list when none is cached.
        /// </summary>
        private IList<T> GetLookups<T>() where T : class, ILookupKey
        {
            IEnumerable<T> lookups;
            if (!Context.TryGetLookupData(out lookups))
            {
                throw new HuxleyUIException(UIExceptionCode.ControllerLookupNotFoundForType);
            }

            return lookups.ToListWithCheck();
        }

        /// <summary>
        /// Reads straight through to the context, so every page sees the list most recently
        /// assigned to Context.EmployeePaymentSummaries.
        /// </summary>
        public UIEmployeePaymentSummaryList EmployeePaymentSummaries
        {
            get { return Context.EmployeePaymentSummaries; }
        }

        /// <summary>
        /// Builds a new list of the checked summaries on every access. Code that reads it twice can
        /// get different lists if checks change in between.
        /// </summary>
        public IList<UIEmployeePaymentSummary> SelectedEmployeePaymentSummaries
        {
            get
            {
                return EmployeePaymentSummaries.Where(
                    summary => summary.Checked
                    ).ToList();
            }
        }

        /// <summary>
        /// Does nothing until the summary list exists. Otherwise it asks the context to recalculate
        /// the amounts for this session and merges them into the lines.
        /// </summary>
        public void CalculateRegeneratedAmounts()
        {
            if (Context.EmployeePaymentSummaries == null)
                return;

            var reportableEmployerPaymentSummaries = Context.CalculateGeneratedAmounts(DataRecord.Id);
            RefreshEmployeePaymentSummaries(reportableEmployerPaymentSummaries);
        }

        /// <summary>
        /// Merges recalculated amounts into each UI line, keeping manual changes as an offset, and
        /// marks a summary dirty when its generated amounts changed.
        /// </summary>
        private void RefreshEmployeePaymentSummaries(IEnumerable<IReportableEmployerPaymentSummary> reportableEmployerPaymentSummaries)
        {
            if (reportableEmployerPaymentSummaries != null)
            {
                Context.EmployeePaymentSummaries.ForEach(eps =>
                {
                    // The starting value is the summary's current dirty state. A summary that was
                    // already dirty is marked dirty again, even when nothing changed.
                    bool isDirty = eps.IsDirty;
                    var calculatedEmployeeLine = reportableEmployerPaymentSummaries.Where(e => e.EmployeePayrollDetailsId == eps.BusinessObject.EmployeePayrollDetailsId).ToList();

                    eps.ReportableEmployeePaymentSummaryFieldLines.ForEach(uiLine =>
                        {
                            var epsLine = uiLine.BusinessObject;
                            // SingleOrDefault throws if the calculated results hold two entries
                            // for the same employee and field.
                            var isModified = CalculateRegeneratedAmounts(calculatedEmployeeLine.SingleOrDefault(e => e.ReportablePaymentSummaryFieldID == epsLine.ReportablePaymentSummaryFieldId), ref epsLine);
                            uiLine.GeneratedAmount = epsLine.GeneratedAmount;
                            uiLine.Amount = epsLine.Amount;

                            // Only a changed generated amount counts as a modification. Amount
                            // changes made by the helper do not set it.
                            isDirty |= isModified;
                        });
                    if (isDirty)
                        eps.SetDataToDirty();
                });
            }
        }

        /// <summary>
        /// Recomputes one line from its calculated result. The old gap between generated and
        /// entered amount is kept as a manual adjustment and applied to the new generated amount.
        /// </summary>
        private static bool CalculateRegeneratedAmounts(IReportableEmployerPaymentSummary calculatedEmployeeLine, ref IReportableEmployeePaymentSummaryField epsLine)
        {
            bool isModified = false;
            // The adjustment is the old generated amount minus the entered amount. For example,
            // generated 1000 with entered 900 gives an adjustment of 100.
            decimal customizedAmount = epsLine.GeneratedAmount - epsLine.Amount;

            if (calculatedEmployeeLine != null)
            {
                if (calculatedEmployeeLine.GeneratedAmount != null)
                {
                    // The calculated amount passes through Truncate(0) and is floored at zero
                    // before it is compared and stored. Only a difference sets isModified.
                    decimal generatedAmount = Math.Max(((decimal)calculatedEmployeeLine.GeneratedAmount).Truncate(0), 0);
                    if (epsLine.GeneratedAmount != generatedAmount)
                    {
                        epsLine.GeneratedAmount = generatedAmount;
                        isModified = true;
                    }
                }
                else
                {
                    //  Hack!? We should not need to set this to 0 but if we don't
                    //  the ui lines don't get painted correctly
                    //  WRONG: The fix is to load the line data the same way in the assistant 
                    //  and detail screens (it's pulled from the context, rather than directly
                    // from base context.BusinessObject
                    epsLine.GeneratedAmount = 0;
                }

                // A calculated Amount takes priority over the stored one. Without it, the
                // adjustment is reapplied: a new generated amount G with an adjustment of 100
                // gives max(G - 100, 0).
                epsLine.Amount = calculatedEmployeeLine.Amount != null ? Math.Max(((decimal)calculatedEmployeeLine.Amount).Truncate(0), 0) : Math.Max(epsLine.GeneratedAmount - customizedAmount, 0);
            }
            else
            {
                // With no calculated line, the generated amount drops to zero. An adjustment of
                // 100 then gives 0, while -100 (entered above generated) gives 100.
                epsLine.GeneratedAmount = 0;
                epsLine.Amount = Math.Max(epsLine.GeneratedAmount - customizedAmount, 0);
            }
            return isModified;
        }

        /// <summary>
        /// Does nothing until the summary list exists. Otherwise it injects the whole session's
        /// employer super results into every summary.
        /// </summary>
        public void CalculateReportableEmployerSuper()
        {
            if (Context.EmployeePaymentSummaries != null)
            {
                var reportableEmployerSuperLines = Context.CalculateReportableEmployerSuper(DataRecord.Id).ToList();
                Context.EmployeePaymentSummaries.ForEach(a => a.InjectReportableEmployerSuper(reportableEmployerSuperLines));
            }
        }

        /// <summary>
        /// Updates one summary, but the service still calculates super for the whole session. The
        /// summary picks its own figures from the full result.
        /// </summary>
        public void CalculateRegeneratedAmountsSuperPageSingle(UIEmployeePaymentSummary eps)
        {
            if (eps != null)
            {
                var factory = Context.CreateService<IEmployeePaymentSummaryService>();
                var reportableEmployerPaymentSummaries = factory.CalculateReportableEmployerSuper(DataRecord.Id);

                eps.InjectReportableEmployerSuper(reportableEmployerPaymentSummaries);
            }
        }

        /// <summary>
        /// Reloads summaries for the session into the container, rebuilds the UI list, and then
        /// merges the container's calculated amounts into the new lines.
        /// </summary>
        public void RefreshEmployeePaymentSummaries()
        {
            // The fetch fills the container; this call's return value is not used. That is why
            // GetContainerObject is read afterwards.
            Context.GetEmployeePaymentSummaryData(DataRecord.Id);

            var container = Context.GetContainerObject();
            Context.EmployeePaymentSummaries = ConstructUiEmployeePaymentSummaryList(container.EmployeePaymentSummaries.ToListWithCheck());

            RefreshEmployeePaymentSummaries(container.ReportableEmployerPaymentSummaries);
        }

        /// <summary>
        /// Holds the summaries that carry any superannuation line. These are the same objects as in
        /// EmployeePaymentSummaries, so edits made here show there too.
        /// </summary>
        public UIEmployeePaymentSummaryList EmployeePaymentSummarySuper
        {
            get
            {
                if (_employeePaymentSummarySuperList == null)
                {
                    var factory = Context.CreateService<IEmployeePaymentSummaryService>();
                    _employeePaymentSummarySuperList = new UIEmployeePaymentSummaryList();
                    _employeePaymentSummarySuperList.SetContext(Context);
                    _employeePaymentSummarySuperList.SetValidator(factory);

                    foreach (var eps in EmployeePaymentSummaries)
                    {
                        if (eps.ReportableEmployeePaymentSummaryFieldLines.OfType<UISuperannuationEmployeePaymentSummaryField>().Any())
                        {
                            _employeePaymentSummarySuperList.Add(eps);
                        }
                    }
                }
                return _employeePaymentSummarySuperList;
            }
        }

        /// <summary>
        /// Lists only individual summaries with a fringe benefit or exempt fringe benefit line.
        /// Built lazily and cleared on reset.
        /// </summary>
        public UIEmployeePaymentSummaryList EmployeePaymentSummaryFringeBenefit
        {
            get
            {
                if (_employeePaymentSummaryFringeBenefit == null)
                {
                    var factory = Context.CreateService<IEmployeePaymentSummaryService>();
                    _employeePaymentSummaryFringeBenefit = new UIEmployeePaymentSummaryList();
                    _employeePaymentSummaryFringeBenefit.SetContext(Context);
                    _employeePaymentSummaryFringeBenefit.SetValidator(factory);

                    // Only individuals are considered. Labour-hire summaries never appear on the
                    // fringe benefit page.
                    var individualSummaries = EmployeePaymentSummaries.Where(employeePaymentSummary => employeePaymentSummary.EmploymentBasis == EmploymentType.Individual);
                    foreach (var eps in individualSummaries)
                    {
                        var lines = eps.ReportableEmployeePaymentSummaryFieldLines;

                        var hasFringeBenefitLines = lines.OfType<UIFringeBenefitEmployeePaymentSummaryField>().Any();
                        var hasExemptFringeBenefitLines = lines.OfType<UIExemptFringeBenefitEmployeePaymentSummaryField>().Any();

                        if (hasFringeBenefitLines || hasExemptFringeBenefitLines)
                        {
                            _employeePaymentSummaryFringeBenefit.Add(eps);
                        }
                    }
                }
                return _employeePaymentSummaryFringeBenefit;
            }
        }

        /// <summary>
        /// True when any listed summary has a positive exempt amount. Zero and negative amounts do
        /// not count.
        /// </summary>
        public bool IsAnyExemptFringeBenefits()
        {
            return EmployeePaymentSummaryFringeBenefit.Any(a => a.ExemptFringeBenefitAmount > 0);
        }

        /// <summary>
        /// Sets the exempt amount to zero on every summary in the fringe benefit list, and on no
        /// others.
        /// </summary>
        public void ClearExemptFringeBenefits()
        {
            EmployeePaymentSummaryFringeBenefit.ForEach(a => a.ExemptFringeBenefitAmount = 0);
        }

        public void StoreFringeBenefitValues()
        {
            // ToDictionary throws if two listed summaries share an employee id. Both snapshots are
            // keyed the same way so they can be restored as a pair.
            _fringeBenefitValues = EmployeePaymentSummaryFringeBenefit.ToDictionary(a => a.EmployeeId, a => a.FringeBenefitAmount);
            _exemptFringeBenefitValues = EmployeePaymentSummaryFringeBenefit.ToDictionary(a => a.EmployeeId, a => a.ExemptFringeBenefitAmount);
        }

        /// <summary>
        /// Puts back the amounts captured by StoreFringeBenefitValues. Summaries whose employee was
        /// not captured keep their current values.
        /// </summary>
        public void RestoreFringeBenefitValues()
        {
            foreach (var eps in EmployeePaymentSummaryFringeBenefit)
            {
                decimal fb;
                // The dictionaries are null until a store has run, so calling restore first
                // throws.
                if (_fringeBenefitValues.TryGetValue(eps.EmployeeId, out fb))
                {
                    eps.FringeBenefitAmount = fb;
                }

                if (_exemptFringeBenefitValues.TryGetValue(eps.EmployeeId, out fb))
                {
                    eps.ExemptFringeBenefitAmount = fb;
                }
            }
        }

        /// <summary>
        /// Copies the provider's street address into the postal address. It returns an empty string
        /// on success and a message when it cannot copy.
        /// </summary>
        public string CopyProviderStreetAddressToPostalAddress()
        {
            var employeePaymentSummaryProviderDataTemplate = DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate;
            var providerDetails = employeePaymentSummaryProviderDataTemplate.ProviderDetails;
            var providerContactDetails = employeePaymentSummaryProviderDataTemplate.ProviderContactDetails;

            if (providerDetails != null && providerContactDetails != null
                && !string.IsNullOrEmpty(providerDetails.StreetAddress1)
                && !string.IsNullOrEmpty(providerDetails.StreetCity)
                && !string.IsNullOrEmpty(providerDetails.StreetState)
                && !string.IsNullOrEmpty(providerDetails.StreetPostcode))
            {
                providerContactDetails.Address1 = providerDetails.StreetAddress1;
                providerContactDetails.Address2 = providerDetails.StreetAddress2;
                providerContactDetails.City = providerDetails.StreetCity;
                providerContactDetails.State = providerDetails.StreetState;
                providerContactDetails.PostCode = providerDetails.StreetPostcode;
                providerContactDetails.Country = providerDetails.StreetCountry;

                return string.Empty;
            }
            return "The Street Address is incomplete and can't be copied.";
        }

        /// <summary>
        /// Puts back the checked selection saved by StoreReviewPageSelectedEmployeePays. Nothing
        /// changes unless the session flag shows a selection was stored.
        /// </summary>
        public void RetreiveReviewPageSelectedEmployeePays()
        {
            bool isEmployeePaymentRecordsSelected = SessionStore.GetBoolean(StoreKeys.IsEmployeePaymentRecordsSelected);
            if (!isEmployeePaymentRecordsSelected)
                return;

            // Falls back to an empty array, so a missing id list with the flag set leaves every
            // summary unchecked.
            var selectedEmployeePaymentIds = (string[])SessionStore.GetObject(StoreKeys.SelectedEmployeePaymentIds, new string[] { });
            foreach (var eps in EmployeePaymentSummaries)
            {
                eps.Checked = false;
            }
            // Every check is cleared above before these ids are applied, so the result matches the
            // stored selection exactly. Ids with no matching summary are skipped.
            for (int i = 0; i < selectedEmployeePaymentIds.Length; i++)
            {
                // Convert.ToInt32 throws on text that is not a number. The store step writes ids
                // with the invariant culture so they read back here.
                var employeeIdAsInt = Convert.ToInt32(selectedEmployeePaymentIds[i]);
                var eps = EmployeePaymentSummaries.FirstOrDefault(a => a.Id == employeeIdAsInt);
                if (eps != null)
                    eps.Checked = true;
            }
        }

        public void StoreReviewPageSelectedEmployeePays()
        {
            // Stores summary ids as invariant-culture strings, so they read back the same whatever
            // the user's culture.
            string[] selectedEmployeePaymentIds = EmployeePaymentSummaries
                .Where(a => a.Checked)
                .Select(s => s.Id.ToString(CultureInfo.InvariantCulture))
                .ToArray();
            // The flag is set even when nothing is checked, so a later restore clears every check.
            SessionStore.SetBoolean(StoreKeys.IsEmployeePaymentRecordsSelected, true);
            SessionStore.SetObject(StoreKeys.SelectedEmployeePaymentIds, selectedEmployeePaymentIds);
        }

        /// <summary>
        /// Same as the overload with launchEmployeeDetail true, which opens the employee card when
        /// a date of birth is missing.
        /// </summary>
        public bool ValidateSelectedPaymentSummaries(IUIViewPresenter presenter)
        {
            return ValidateSelectedPaymentSummaries(presenter, true);
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure. Each failure shows a
        /// message and usually opens the dialog where it can be fixed.
        /// </summary>
        public bool ValidateSelectedPaymentSummaries(IUIViewPresenter presenter, bool launchEmployeeDetail)
        {
            // With nothing checked, none of the other checks run.
            if (!SelectedEmployeePaymentSummaries.Any())
            {
                _messageBoxAlert.Show(MessageBoxAlertType.OK, Languages.PaymentSummary_NoneSelected);
                return false;
            }

            // A date of birth is required only for summaries carrying ETP information. The first
            // one missing it is reported.
            var summaryWithoutDateOfBirth = SelectedEmployeePaymentSummaries.FirstOrDefault(a => a.EmployeeDateOfBirth == null && a.EtpInformation != null);
            if (summaryWithoutDateOfBirth != null)
            {
                _messageBoxAlert.Show(MessageBoxAlertType.OK, Languages.PaymentSummary_DateOfBirthMissing);
                if (launchEmployeeDetail)
                {
                    LaunchEmployeeDetail(summaryWithoutDateOfBirth, CardDetailType.PayrollDetails, presenter, CardDetailPayrollSubType.OtherPayrollInfoCard);
                }
                return false;
            }

            // An empty or null TFN fails, and the info dialog opens for the first such summary.
            var summaryWithoutTfn = SelectedEmployeePaymentSummaries.FirstOrDefault(a => string.IsNullOrEmpty(a.EmployeeTFN));
            if (summaryWithoutTfn != null)
            {
                _messageBoxAlert.Show(MessageBoxAlertType.OK, Languages.PaymentSummary_NoTFN);
                LaunchEmployeePaymentSummaryInformation(summaryWithoutTfn, presenter);
                return false;
            }

            // Any() stops at the first summary that fails validation. That summary has already
            // shown its message and dialog.
            if (SelectedEmployeePaymentSummaries.Any(employeePaymentSummary => !(ValidateEmployeePaymentSummary(employeePaymentSummary, presenter))))
            {
                return false;
            }

            foreach (var x in SelectedEmployeePaymentSummaries)
            {
                // For individuals whose lines with "ETP" in their name add up above zero, an ETP
                // payment date is required and must fall within the payroll year.
                if (x.EmploymentBasis == EmploymentType.Individual)
                {
                    // If any reportable amounts are not zero, payment date is required.
                    if (x.ReportableEmployeePaymentSummaryFieldLines.Where(a => a.Name != null && a.Name.IndexOf("ETP", StringComparison.Ordinal) != -1)
                        .Sum(b => b.Amount) > 0)
                    {
                        // if no date was passed through, then pop the window
                        if (x.EtpInformation == null || x.EtpInformation.PaymentDate == null)
                        {
                            // The reply to this prompt is not read. The info dialog opens either
                            // way and validation fails.
                            _messageBoxAlert.Show(MessageBoxAlertType.YesNo, string.Format("A Payment Date must be entered for {0}.", x.EmployeeFullName), MessageBoxAlertButtons.Yes);
                            LaunchEmployeePaymentSummaryInformation(x, presenter);
                            return false;
                        }

                        var paymentDate = (DateTime)x.EtpInformation.PaymentDate;
                        // if a real date was passed through, check it was within the payroll year
                        // a date at or before the SQL minimum was likely never set, so it is not checked
                        if (paymentDate.Date > SqlDateTime.MinValue.Value
                            && (paymentDate.Date < PayrollYearStartDate || paymentDate.Date > PayrollYearEndDate))
                        {
                            // Dates in the message use the short date pattern of the current
                            // culture.
                            var message = string.Format("The Payment Date for {0} must be within the date range {1} to {2}.", x.EmployeeFullName, PayrollYearStartDate.ToString("d"), PayrollYearEndDate.ToString("d"));
                            _messageBoxAlert.Show(MessageBoxAlertType.YesNo, message, MessageBoxAlertButtons.Yes);
                            LaunchEmployeePaymentSummaryInformation(x, presenter);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when there is no validation result, or when its text is empty. Otherwise it
        /// shows the text and opens the info dialog, then returns false.
        /// </summary>
        protected bool ValidateEmployeePaymentSummary(UIEmployeePaymentSummary employeePaymentSummary, IUIViewPresenter presenter)
        {
            string localisedText;
            // Validate can zero fringe benefit amounts and show its own message before this method
            // shows one.
            var validationResult = Validate(employeePaymentSummary);
            if (validationResult == null)
            {
                return true;
            }

            // Listed codes use fixed resource strings. Every other code takes its text from the
            // result for the current product profile.
            switch (validationResult.PrimaryCode)
            {
                case UIValidationCode.PaymentSummary_InvalidTerminationAndRedundancyAmountsForLumpSumA:
                    localisedText = Languages.Enum_ValidationCodes_PaymentSummary_InvalidTerminationAndRedundancyAmountsForLumpSumA;
                    break;
                case UIValidationCode.PaymentSummary_TaxGreaterThanTaxableAmounts:
                    localisedText = Languages.Enum_ValidationCodes_PaymentSummary_TaxGreaterThanTaxableAmounts;
                    break;
                case UIValidationCode.PaymentSummary_ETPTaxGreaterThanETPTaxableAmounts:
                    localisedText = Languages.Enum_ValidationCodes_PaymentSummary_ETPTaxGreaterThanETPTaxableAmounts;
                    break;
                case UIValidationCode.PaymentSummary_ETPTaxFreeAmountWithoutETPTaxableAmount:
                    localisedText = Languages.Enum_ValidationCodes_PaymentSummary_ETPTaxFreeAmountWithoutETPTaxableAmount;
                    break;
                case UIValidationCode.EmployeePaymentSummary_FringeBenefitAmountMinimum:
                    localisedText = Languages.Enum_ValidationCodes_EmployeePaymentSummary_FringeBenefitAmountMinimum;
                    break;
                default:
                    localisedText = validationResult.GetLocalisedText(ProductProfile);
                    break;
            }
            // An empty localised text is treated as a pass, even though a result exists.
            if (string.IsNullOrEmpty(localisedText))
            {
                return true;
            }
            _messageBoxAlert.Show(MessageBoxAlertType.YesNo, localisedText, MessageBoxAlertButtons.Yes);
            LaunchEmployeePaymentSummaryInformation(employeePaymentSummary, presenter);
            return false;
        }

        /// <summary>
        /// Derived from the session's payroll year through DateUtility on every read, as is the end
        /// date below.
        /// </summary>
        public DateTime PayrollYearStartDate
        {
            get
            {
                return DateUtility.PayrollYearStartDate(DataRecord.PayrollYear);
            }
        }

        public DateTime PayrollYearEndDate
        {
            get
            {
                return DateUtility.PayrollYearEndDate(DataRecord.PayrollYear);
            }
        }

        /// <summary>
        /// Reads the year from DataRecord, not the container. The email and save methods read the
        /// container's year instead.
        /// </summary>
        public int CurrentPayrollYear
        {
            get
            {
                return DataRecord.PayrollYear;
            }
        }

        /// <summary>
        /// Hands the check to the static helper together with the context and session, so
        /// printability can depend on session data as well as the summary.
        /// </summary>
        public bool ValidatePrintable(UIEmployeePaymentSummary employeePaymentSummary, FormTemplateType formType)
        {
            return PaymentSummaryValidationHelper.ValidatePrintable(employeePaymentSummary, formType, Context, DataRecord);
        }

        /// <summary>
        /// Line validation runs first. The fringe benefit check, which may change amounts, runs
        /// only when the lines pass.
        /// </summary>
        public IUIValidationResult Validate(UIEmployeePaymentSummary employeePaymentSummary)
        {
            var lineValidatonResult = ValidateLines(employeePaymentSummary);

            return lineValidatonResult ?? ValidateFringeBenefitLines(new List<UIEmployeePaymentSummary> { employeePaymentSummary });
        }

        /// <summary>
        /// Validates against the session's payroll year and the template's business object, so
        /// field definitions affect the result.
        /// </summary>
        public IUIValidationResult ValidateLines(UIEmployeePaymentSummary employeePaymentSummary)
        {
            return _paymentSummaryValidationHelper.ValidateLines(Context, employeePaymentSummary, DataRecord.PayrollYear, DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.BusinessObject);
        }

        /// <summary>
        /// Checks only the summaries passed in. Single() requires exactly one fringe benefit line
        /// and one exempt line per summary. A summary that fails the minimum has both amounts reset
        /// to 0, and the last such result is returned.
        /// </summary>
        public IUIValidationResult ValidateFringeBenefitLines(List<UIEmployeePaymentSummary> employeePaymentSummaries)
        {
            bool anyError = false;
            IUIValidationResult result = null;
            foreach (var eps in employeePaymentSummaries)
            {
                // Single() throws unless the summary has exactly one fringe benefit line and one
                // exempt fringe benefit line.
                var fbLine = eps.ReportableEmployeePaymentSummaryFieldLines.OfType<UIFringeBenefitEmployeePaymentSummaryField>().Single();
                var efbLine = eps.ReportableEmployeePaymentSummaryFieldLines.OfType<UIExemptFringeBenefitEmployeePaymentSummaryField>().Single();
                // The minimum is tested against the sum of both amounts. For example, 300 plus 200
                // is tested as 500.
                var fbAddEfbTotal = fbLine.Amount + efbLine.Amount;
                var validationResult = PaymentSummaryValidationHelper.ValidateMinimumAmount(fbLine, fbAddEfbTotal);
                if (validationResult != null)
                {
                    // Other codes returned by the helper are ignored and neither zero the amounts
                    // nor become the result.
                    if (validationResult.PrimaryCode == UIValidationCode.EmployeePaymentSummary_FringeBenefitAmountMinimum)
                    {
                        anyError = true;
                        result = validationResult;
                        eps.FringeBenefitAmount = 0;
                        eps.ExemptFringeBenefitAmount = 0;
                    }
                }
            }

            // One message is shown for the whole batch, however many summaries failed.
            if (anyError)
            {
                _messageBoxAlert.Show(MessageBoxAlertType.YesNo, Languages.Enum_ValidationCodes_EmployeePaymentSummary_FringeBenefitAmountMinimum);
            }

            return result;
        }

        /// <summary>
        /// The company name comes from the container's template, not DataRecord's. The out flag is
        /// set by the naming helper's constructor.
        /// </summary>
        public string GetPaymentSummaryCompanyNameFileName(string prefix, string suffix, string path, string alternativePath, string fileExt, out bool useAlterantivePath)
        {
            var textNamingHelper = new PaymentSummaryCompanyNameFileName(
                Context.GetContainerObject().ElectronicReportingSpecificationDataTemplate.CompanyDetails.CompanyName,
                prefix, suffix, path, alternativePath, fileExt, out useAlterantivePath);
            // The path choice is made when the helper is built; Value() returns the resulting
            // name.
            return textNamingHelper.Value();
        }

        /// <summary>
        /// Runs the verification report for the checked summaries' employees, for this session and
        /// payroll year.
        /// </summary>
        public void DisplayVerificationReport()
        {
            var ids = SelectedEmployeePaymentSummaries.Select(e => e.EmployeeId);
            // Employee ids are passed, not summary ids, so the report is keyed by employee.
            var parameters = new RFDataParameterCollection
            {
                { "PAYROLLYEAR", DataRecord.PayrollYear },
                {"PAYMENTSUMMARYSESSIONID", DataRecord.Id},
                {"EMPLOYEES", ids.ToList()}
            };

            using (IReportsFactory reportsFactory = RFFactory.GetReportsFactory())
            {
                // The run is tracked before the report is run, so it is recorded even if the
                // report then fails.
                ReportTracker.Track(ReportTypes.PentanaPaymentSummaryVerificationReport.ToString(), ReportInvokeAction.RunReport.ToString());
                reportsFactory.RunReport(ReportTypes.PentanaPaymentSummaryVerificationReport, parameters);
            }
        }

        /// <summary>
        /// Writes the four default subject and body texts into company preferences, then resets the
        /// email metadata on the checked summaries.
        /// </summary>
        public void UpdatePaymentSummaryEmailDefaultSettings(VALNEVIK.Huxley.UI.Framework.Utilities.EventPublisher.EmailDefaultEvent e)
        {
            IUICompanyPreferences preferences = Context.CompanyPreferences;
            preferences.DefaultNewPaySummaryEmailSubject = e.OriginalPaymentSummarySubject;
            preferences.DefaultNewPaySummaryEmailBody = e.OriginalPaymentSummaryBody;
            preferences.DefaultAmendmentPaySummaryEmailSubject = e.AmendedPaymentSummarySubject;
            preferences.DefaultAmendmentPaySummaryEmailBody = e.AmendedPaymentSummaryBody;
            
            // Skipped while no summary list exists. Unchecked summaries keep their email metadata.
            if (EmployeePaymentSummaries != null)
            {
                SelectedEmployeePaymentSummaries.ForEach(summary => 
                    {
                        summary.ResetEmailMetadata();
                    });
            }
        }

        /// <summary>
        /// Creates the helper on first use from the current context unless one was injected through
        /// the constructor.
        /// </summary>
        public bool IsOnlineBackupRestoreEnabled()
        {
            if (_onlineBackupRestoreHelper == null)
            {
                _onlineBackupRestoreHelper = new OnlineBackupRestoreHelper(Context);
            }
            return _onlineBackupRestoreHelper.IsOnlineBackupRestoreEnabled();
        }
        #endregion

    }
}
