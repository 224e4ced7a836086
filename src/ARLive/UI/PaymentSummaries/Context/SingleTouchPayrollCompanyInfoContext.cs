/*
 * Uses the same container type and container service as the payment summary assistant context.
 * GetNewContainerObject fetches a container and registers its business rules against the UI
 * payment summary types. SavePaymentSetupCompanyDetailsData sends company details to the service.
 * It then copies the returned provider details and session data into the container already held,
 * and InvokeContainerSet runs on that container. Unlike the assistant context, it records no
 * first-run flag and has only this one save method.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.ApplicationServices.Container;
using VALNEVIK.Huxley.ApplicationServices.Container.API;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Framework.BusinessRules;
using VALNEVIK.Huxley.UI.Framework.Utilities;
using VALNEVIK.Huxley.UI.Model.Context.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Context
{
	public class SingleTouchPayrollCompanyInfoContext : UIContextBusinessContainer<IPaymentSummaryAssistantContainer, IPaymentSummaryAssistantContainerService>, ISingleTouchPayrollCompanyInfoContext
	{
		public SingleTouchPayrollCompanyInfoContext(IUICompanyFile cf)
			: base(cf)
		{
		}

		public UIEmployeePaymentSummaryList EmployeePaymentSummaries { get; set; }

		protected override IPaymentSummaryAssistantContainer GetEmptyContainer()
		{
			return new PaymentSummaryAssistantContainer();
		}

		/// <summary>
		/// Hides the base method with new, so rules are injected only when it is called through
		/// this class or its interface.
		/// </summary>
		public new IPaymentSummaryAssistantContainer GetNewContainerObject()
		{
			IPaymentSummaryAssistantContainer paymentSummaryContainer = base.GetNewContainerObject();
			InjectBussinessRules(paymentSummaryContainer);
			return paymentSummaryContainer;
		}

		/// <summary>
		/// UIEmployeePaymentSummary gets two rule sets: first the remapped Amount rules from
		/// ConvertRules, then its own converted rules.
		/// </summary>
		private void InjectBussinessRules(IPaymentSummaryAssistantContainer container)
		{
			SetObjectRules(typeof (UIPaymentSummaryCompanyDetails),
			               UIRuleConversion.ConvertBusRulesToUIRules(typeof (UIPaymentSummaryCompanyDetails),
			                                                         container.PaymentSummaryCompanyDetailsRules));
			SetObjectRules(typeof (UIPaymentSummaryCompanyContactDetails),
			               UIRuleConversion.ConvertBusRulesToUIRules(typeof (UIPaymentSummaryCompanyContactDetails),
			                                                         container.PaymentSummaryCompanyContactDetailsRules));
			SetObjectRules(typeof(UIEmployeePaymentSummary),
						   ConvertRules(container.ReportableEmployeePaymentSummaryFieldRules));
			SetObjectRules(typeof(UIEmployeePaymentSummary), 
				UIRuleConversion.ConvertBusRulesToUIRules(typeof(UIEmployeePaymentSummary), container.EmployeePaymentSummaryRules));
			SetObjectRules(typeof (UIPaymentSummaryProviderDetails),
			               UIRuleConversion.ConvertBusRulesToUIRules(typeof (UIPaymentSummaryProviderDetails),
			                                                         container.PaymentSummaryProviderRules));
			SetObjectRules(typeof (UIPaymentSummaryProviderContactDetails),
			               UIRuleConversion.ConvertBusRulesToUIRules(typeof (UIPaymentSummaryProviderContactDetails),
			                                                         container.PaymentSummaryProviderContactRules));
		}
		
		/// <summary>
		/// Each rule on "Amount" becomes two UI descriptors, one for SuperannuationAmount and one
		/// for FringeBenefitAmount. Three Amount rules give six descriptors, and every other rule
		/// is dropped.
		/// </summary>
		private static IEnumerable<IUIBusinessRuleDescriptor> ConvertRules(IEnumerable<VALNEVIK.Huxley.API.Core.Validation.IBusinessRuleDescriptor> rules)
		{
			IList<UIBusinessRuleDescriptor> convertedRules = new List<UIBusinessRuleDescriptor>();
			foreach (var r in rules.Where(r => r.PropertyName.Equals("Amount")))
			{
				var superAnnuationRule = new UIBusinessRuleDescriptor(typeof(UIEmployeePaymentSummary), "SuperannuationAmount", r);
				convertedRules.Add(superAnnuationRule);
				var fringeBenefitRule = new UIBusinessRuleDescriptor(typeof(UIEmployeePaymentSummary), "FringeBenefitAmount", r);
				convertedRules.Add(fringeBenefitRule);
			}
	
			return convertedRules;
		}

		/// <summary>
		/// Overwrites only the session, the specification and the data template on the held
		/// container, then passes it to InvokeContainerSet.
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

		public void SavePaymentSetupCompanyDetailsData(VALNEVIK.Huxley.API.Entities.PayrollAU.IPaymentSummarySession paymentSummarySession,
							  VALNEVIK.Huxley.API.Entities.PayrollAU.IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate,
							  bool prepareNewProviderDetails)
		{
			var returnContainer = ContainerService.SavePaymentSetupCompanyDetailsData(paymentSummarySession,
																					  electronicReportSpecDataTemplate,
																					  prepareNewProviderDetails);
			var originalContainer = GetContainerObject();
			// Provider details are copied before UpdateContainerData so they are on the container
			// when InvokeContainerSet is called.
			originalContainer.NewProviderContactDetails = returnContainer.NewProviderContactDetails;
			originalContainer.NewProviderDetails = returnContainer.NewProviderDetails;
			UpdateContainerData(originalContainer, returnContainer);
		}
	}
}
