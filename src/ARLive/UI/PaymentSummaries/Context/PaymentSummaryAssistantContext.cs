/*
 * Keeps the payment summary assistant's container up to date as each save goes to the container
 * service. GetNewContainerObject fetches a container, registers its business rules against the UI
 * types and records IsFirstRun. Each later save or load method calls the service, which hands back
 * a different container, and copies chosen parts of it into the container already held, so the
 * held instance keeps its identity. Each such copy ends with a call to InvokeContainerSet on the
 * held container. IsOriginalSubmission lives in the company file's session store, not in the
 * container.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.ApplicationServices.Container;
using VALNEVIK.Huxley.ApplicationServices.Container.API;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Framework.BusinessRules;
using VALNEVIK.Huxley.UI.Framework.Utilities;
using VALNEVIK.Huxley.UI.Model.Context.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Context
{
	public class PaymentSummaryAssistantContext :
		UIContextBusinessContainer<IPaymentSummaryAssistantContainer, IPaymentSummaryAssistantContainerService>,
		IPaymentSummaryAssistantContext
	{
		public PaymentSummaryAssistantContext(IUICompanyFile cf) : base(cf)
		{
		}

	    public UIEmployeePaymentSummaryList EmployeePaymentSummaries { get; set; }

		protected override IPaymentSummaryAssistantContainer GetEmptyContainer()
		{
			return new PaymentSummaryAssistantContainer();
		}

		/// <summary>
		/// Declared with new, so it hides the base method. Only calls made through this class or
		/// its interface get rule injection and the IsFirstRun update; a call through a base-class
		/// reference skips both.
		/// </summary>
		public new IPaymentSummaryAssistantContainer GetNewContainerObject()
		{
			var container = base.GetNewContainerObject();
			InjectBussinessRules(container);
			IsFirstRun = container.IsFirstRun;
			return container;
		}

		/// <summary>
		/// Registers each of the container's rule sets against the UI type it validates.
		/// UIEmployeePaymentSummary gets two calls: first the Amount rules that ConvertRules copies
		/// onto its superannuation and fringe benefit fields, then its own converted rules.
		/// </summary>
		private void InjectBussinessRules(IPaymentSummaryAssistantContainer container)
		{
			SetObjectRules(typeof(UIPaymentSummaryCompanyDetails),
						   UIRuleConversion.ConvertBusRulesToUIRules(typeof(UIPaymentSummaryCompanyDetails),
						   container.PaymentSummaryCompanyDetailsRules));
			SetObjectRules(typeof(UIPaymentSummaryCompanyContactDetails),
						   UIRuleConversion.ConvertBusRulesToUIRules(
							   typeof (UIPaymentSummaryCompanyContactDetails),
							   container.PaymentSummaryCompanyContactDetailsRules));
			SetObjectRules(typeof(UIEmployeePaymentSummary),
						   ConvertRules(container.ReportableEmployeePaymentSummaryFieldRules));
			SetObjectRules(typeof(UIEmployeePaymentSummary), 
				UIRuleConversion.ConvertBusRulesToUIRules(typeof(UIEmployeePaymentSummary), container.EmployeePaymentSummaryRules));
			SetObjectRules(typeof(UIPaymentSummaryProviderDetails),
						   UIRuleConversion.ConvertBusRulesToUIRules(typeof(UIPaymentSummaryProviderDetails),
						   container.PaymentSummaryProviderRules));
			SetObjectRules(typeof(UIPaymentSummaryProviderContactDetails),
						   UIRuleConversion.ConvertBusRulesToUIRules(typeof(UIPaymentSummaryProviderContactDetails),
						   container.PaymentSummaryProviderContactRules));
		}

		/// <summary>
		/// Keeps only rules whose PropertyName is "Amount" and makes two UI descriptors on
		/// UIEmployeePaymentSummary from each one, for SuperannuationAmount and for
		/// FringeBenefitAmount; every other rule is dropped. For example, two Amount rules and one
		/// Name rule give four descriptors, and an empty input gives an empty list.
		/// </summary>
		private static IEnumerable<IUIBusinessRuleDescriptor> ConvertRules(IEnumerable<IBusinessRuleDescriptor> rules)
		{
			IList<UIBusinessRuleDescriptor> convertedRules = new List<UIBusinessRuleDescriptor>();
			foreach (var r in rules.Where(r => r.PropertyName.Equals("Amount")))
			{
				var superAnnuationRule = new UIBusinessRuleDescriptor(typeof (UIEmployeePaymentSummary),
				                                                      "SuperannuationAmount", r);
				convertedRules.Add(superAnnuationRule);
				var fringeBenefitRule = new UIBusinessRuleDescriptor(typeof (UIEmployeePaymentSummary),
				                                                     "FringeBenefitAmount", r);
				convertedRules.Add(fringeBenefitRule);
			}

			return convertedRules;
		}

		/// <summary>
		/// Copies the session, the reporting specification and its data template from the service's
		/// container into the held one, then passes the held one to InvokeContainerSet. Callers set
		/// any extra parts before calling this so those parts are already in place at that call.
		/// </summary>
		private void UpdateContainerData(IPaymentSummaryAssistantContainer originalContainer,
		                                 IPaymentSummaryAssistantContainer newContainer)
		{
			originalContainer.PaymentSummarySession = newContainer.PaymentSummarySession;
			originalContainer.ElectronicReportingSpecification = newContainer.ElectronicReportingSpecification;
			originalContainer.ElectronicReportingSpecificationDataTemplate =
				newContainer.ElectronicReportingSpecificationDataTemplate;
			InvokeContainerSet(originalContainer);
		}

		public void SavePaymentSetupCompanyDetailsData(IPaymentSummarySession paymentSummarySession,
							  IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate, bool prepareNewProviderDetails)
		{
			var returnContainer = ContainerService.SavePaymentSetupCompanyDetailsData(paymentSummarySession,
																					  electronicReportSpecDataTemplate, prepareNewProviderDetails);
			var originalContainer = GetContainerObject();
			// The provider details are copied before UpdateContainerData so they are already on
			// the container when InvokeContainerSet runs.
			originalContainer.NewProviderContactDetails = returnContainer.NewProviderContactDetails;
			originalContainer.NewProviderDetails = returnContainer.NewProviderDetails;
			UpdateContainerData(originalContainer, returnContainer);
		}

		public void SavePaymentSetupProviderDetailsData(IPaymentSummarySession paymentSummarySession,
														IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate)
		{
			var returnContainer = ContainerService.SavePaymentSetupProviderDetailsData(paymentSummarySession,
			                                                                           electronicReportSpecDataTemplate);
			UpdateContainerData(GetContainerObject(), returnContainer);
		}

		public void SavePaymentSummarySetupFieldsData(IPaymentSummarySession paymentSummarySession,
													  IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate)
		{
			var container = ContainerService.SavePaymentSummarySetupFieldsData(paymentSummarySession,
			                                                                   electronicReportSpecDataTemplate);
			var originalContainer = GetContainerObject();
			// Apart from the shared session data, only the employee summaries are taken from the
			// returned container.
			originalContainer.EmployeePaymentSummaries = container.EmployeePaymentSummaries;
			UpdateContainerData(originalContainer, container);
		}

		public void SavePaymentSummarySetupData(IPaymentSummarySession paymentSummarySession,
		                                        IElectronicReportingSpecificationDataTemplate
		                                        	electronicReportSpecDataTemplate)
		{
			var container = ContainerService.SavePaymentSummarySetupData(paymentSummarySession,
			                                                             electronicReportSpecDataTemplate);

			UpdateContainerData(GetContainerObject(), container);
		}

		/// <summary>
		/// Applies the shared session data from a container the caller already has, without a
		/// service call.
		/// </summary>
		public void RefreshContainerBasicData(IPaymentSummaryAssistantContainer newContainer)
		{
			UpdateContainerData(GetContainerObject(), newContainer);
		}

		public List<IStandardPaymentSummaryFieldPayrollCategoryRef> GetNewStandardPaymentSummaryFieldPayrollCategoryRef
			(int numberOfNewCategoryRef)
		{
			// A count of zero returns an empty list without calling the service; any other count,
			// including a negative one, goes to the service.
			if (numberOfNewCategoryRef == 0)
			{
				return new List<IStandardPaymentSummaryFieldPayrollCategoryRef>();
			}
			return ContainerService.GetNewStandardPaymentSummaryFieldPayrollCategoryRef(numberOfNewCategoryRef);
		}

		public IEnumerable<IReportableEmployerPaymentSummary> CalculateGeneratedAmounts(int paymentSummarySessionId)
		{
			return ContainerService.CalculateGeneratedAmounts(paymentSummarySessionId);
		}

		public IEnumerable<IReportableEmployerPaymentSummary> CalculateReportableEmployerSuper(int paymentSummarySessionId)
		{
			return ContainerService.CalculateReportableEmployerSuper(paymentSummarySessionId);
		}

		public IPaymentSummaryAssistantContainer SavePaymentSummaryEmployeeData
			(IEnumerable<IEmployeePaymentSummary> employeePaymentSummaries)
		{

			// Only EmployeePaymentSummaries is taken from this result; session and specification
			// data stay as they were, and the held container is returned, not the service's.
			var newContainer = ContainerService.SavePaymentSummaryEmployeeData(employeePaymentSummaries);

			var container = GetContainerObject();
			container.EmployeePaymentSummaries = newContainer.EmployeePaymentSummaries;
			InvokeContainerSet(container);
			return container;
		}

		/// <summary>
		/// Returns nothing: it loads the employee and reportable employer summaries into the held
		/// container, then calls InvokeContainerSet.
		/// </summary>
		public void GetEmployeePaymentSummaryData(int paymentSessionId)
		{
			var container = ContainerService.GetEmployeePaymentSummaryData(paymentSessionId);

			var originalContainer = GetContainerObject();
			originalContainer.EmployeePaymentSummaries = container.EmployeePaymentSummaries;
			originalContainer.ReportableEmployerPaymentSummaries = container.ReportableEmployerPaymentSummaries;

			InvokeContainerSet(originalContainer);
		}

		public bool IsOriginalSubmission
		{
			get
			{
				//By default to play safe we assume it is an original submission
				var isOriginalSubmissionValue = this.CompanyFile.SessionStore.GetBoolean(StoreKeys.IsOriginalSubmission);
				// GetBoolean yields a nullable value, so a key that was never set reads as true
				// and only a stored false reads as false.
				return isOriginalSubmissionValue == null || isOriginalSubmissionValue.Value;
			}
			set
			{
				this.CompanyFile.SessionStore.SetBoolean(StoreKeys.IsOriginalSubmission, value);
			}
		}

		/// <summary>
		/// False until GetNewContainerObject runs or it is set directly.
		/// </summary>
		public bool IsFirstRun { get; set; }
	}
}
