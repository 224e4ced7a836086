using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.Notification;

namespace VALNEVIK.Huxley.UI.Controllers.Helpers
{
    public interface INotificationHelper
    {
        /// <summary>
        /// Whether the company file sends emails through the online email service.
        /// </summary>
        bool IsSmartEmail { get; }

        /// <summary>
        /// Hands the notifications to the online email service.
        /// </summary>
        void SendNotification(IEnumerable<NotificationDetail> notifications, IEnumerable<AttachmentContent> attachments);

        /// <summary>
        /// Sends one message through the mail client, without showing a message form.
        /// </summary>
        void SendMessageWithoutForm(string toAddress, string subject, string message, EmailResourceType resourceType, string ccAddress, IEnumerable<AttachmentContent> attachments);
    }
}
