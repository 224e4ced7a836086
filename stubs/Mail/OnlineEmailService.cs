// Stand-in for the online (smart) email service: sends each notification through the outbox, attaching the employee's payment summaries itself when asked to.
namespace Mail
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Entities.Notification;
    using VALNEVIK.Huxley.API.Entities.PayrollAU;
    using VALNEVIK.Huxley.API.Services.Entities;
    using VALNEVIK.Huxley.ApplicationServices.Container.API;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.RF.API.Core.ViewModels;
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.RF.Framework;
    using VALNEVIK.Huxley.UI.API.Services;
    using VALNEVIK.Huxley.UI.Controllers.Helpers;
    using VALNEVIK.Huxley.Utilities;
    using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;

    public class OnlineEmailService : IOnlineEmailService
    {
        private readonly MailClient _outbox;

        public OnlineEmailService(MailClient outbox)
        {
            _outbox = outbox;
        }

        public void Send(IEnumerable<NotificationDetail> notifications, IEnumerable<AttachmentContent> attachments)
        {
            var shared = (attachments ?? Enumerable.Empty<AttachmentContent>()).ToList();
            foreach (var notification in notifications)
            {
                var files = shared.Concat(notification.Attachments ?? Enumerable.Empty<AttachmentContent>()).Select(a => a.ContentLocation).ToList();
                if (notification.ResourceType == EmailResourceType.PaymentSummary && notification.RecipientUid.HasValue)
                {
                    files.AddRange(PaymentSummaryFiles(notification.RecipientUid.Value));
                }
                _outbox.Send(notification.EmailAddress, null, notification.Subject, notification.Message, files);
            }
        }

        /// <summary>
        /// Writes the forms of the current payroll year's payment summary of the payroll record into the
        /// temp folder: the individual form (with the ETP form when there is an ETP, and the fringe
        /// benefit form when two summaries are needed) or the labour hire form; amended ones when the
        /// summary is an amendment.
        /// </summary>
        private static IEnumerable<string> PaymentSummaryFiles(Guid payrollDetailsUid)
        {
            var payrollDetails = ServiceRegistry.Resolve<IUILookupService>().GetLookupData<IEmployeePayrollDetailsLookup>().ToList();
            var containerService = ServiceRegistry.Resolve<IPaymentSummaryAssistantContainerService>();
            var container = containerService.GetNewContainerObject();
            var files = new List<string>();
            foreach (var summary in containerService.GetEmployeePaymentSummaryData(container.PaymentSummarySession.Id).EmployeePaymentSummaries)
            {
                var details = payrollDetails.First(d => d.Id == summary.EmployeePayrollDetailsId);
                if (details.UID != payrollDetailsUid)
                {
                    continue;
                }

                var forms = new List<FormTemplateType>();
                if (details.EmploymentType == EmploymentType.Individual)
                {
                    forms.Add(FormTemplateType.Inb);
                    if (summary.EtpInformation != null)
                    {
                        forms.Add(FormTemplateType.Ps1998);
                    }
                    if (PayrollUtility.RequiresTwoPaymentSummaries(
                        summary.Lines.OfType<IExemptFringeBenefitEmployeePaymentSummaryField>().Sum(l => l.Amount),
                        summary.Lines.OfType<IFringeBenefitEmployeePaymentSummaryField>().Sum(l => l.Amount)))
                    {
                        forms.Add(FormTemplateType.FbtTypeA);
                    }
                }
                else if (details.EmploymentType == EmploymentType.LabourHire)
                {
                    forms.Add(FormTemplateType.Ps2278);
                }

                var card = ServiceRegistry.Resolve<ICardService>().GetItemById(details.EmployeeId);
                foreach (var form in forms)
                {
                    var type = summary.IsOriginalSubmission ? form : form + 1;
                    var file = Path.Combine(Path.GetTempPath(), string.Format("PaymentSummary-{0}{1}-{2}-{3}.pdf", card.Name, card.Name2, container.PayrollYear, type).Replace(" ", string.Empty));
                    RFFactory.GetFormsFactory().StartGeneratePdfForm(new FormTemplateDefinition(type), new[] { new FormPrintingParams(summary.Id) }, file);
                    files.Add(file);
                }
            }
            return files;
        }
    }
}
