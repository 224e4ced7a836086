/*
 * Sends email in two ways: notifications go through IOnlineEmailService, and a single message goes
 * through IMailClient. Both services are resolved from ServiceRegistry on each call; neither is
 * kept. IsSmartEmail reads its flag from the context's company file.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities.Notification;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;

namespace VALNEVIK.Huxley.UI.Controllers.Helpers
{
    /// <summary>
    /// Sends emails through the mail client or the online email service registered in the
    /// ServiceRegistry.
    /// </summary>
    public class NotificationHelper : INotificationHelper
    {
        private readonly IUIContext _context;

        public NotificationHelper(IUIContext context)
        {
            _context = context;
        }

        public bool IsSmartEmail
        {
            get { return _context.CompanyFile.IsSmartEmail; }
        }

        public void SendNotification(IEnumerable<NotificationDetail> notifications, IEnumerable<AttachmentContent> attachments)
        {
            // ToList enumerates the notifications once, here. The attachments are passed on as
            // given, null included.
            ServiceRegistry.Resolve<IOnlineEmailService>().Send(notifications.ToList(), attachments);
        }

        public void SendMessageWithoutForm(string toAddress, string subject, string message, EmailResourceType resourceType, string ccAddress, IEnumerable<AttachmentContent> attachments)
        {
            // A null attachment list becomes an empty file list. Only File attachments reach the
            // mail client, as their ContentLocation; every other type is dropped.
            var files = (attachments ?? Enumerable.Empty<AttachmentContent>())
                .Where(a => a.Type == AttachmentContentType.File)
                .Select(a => a.ContentLocation)
                .ToList();
            ServiceRegistry.Resolve<IMailClient>().Send(toAddress, ccAddress, subject, message, files);
        }
    }
}
