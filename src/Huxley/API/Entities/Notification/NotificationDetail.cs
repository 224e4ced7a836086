/*
 * Carries one email message for the online service as a read-only object: the constructor fills
 * the six properties, and private setters keep them fixed afterwards. ResourceType decides whether
 * the service attaches the recipient's payroll resource or the message carries its own
 * Attachments.
 */
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.API.Entities.Notification
{
    /// <summary>
    /// One message for the online email service. RecipientUid names the payroll record whose
    /// resource (ResourceType) the service attaches.
    /// </summary>
    public class NotificationDetail
    {
        public NotificationDetail(Guid? recipientUid, int? transactionId, string formName, Enums.LayoutType layoutType,
            EmailResourceType resourceType, string fromName, string fromAddress, string message, string subject,
            string emailAddress, string ccAddress, string bccAddress, bool readReceipt, IEnumerable<AttachmentContent> attachments,
            DateTime? dateFrom, DateTime? dateTo, bool isHtml, bool isResend)
        {
            RecipientUid = recipientUid;
            ResourceType = resourceType;
            Message = message;
            Subject = subject;
            EmailAddress = emailAddress;
            Attachments = attachments;
        }

        /// <summary>
        /// Nullable, so a message can be built without naming any payroll record.
        /// </summary>
        public Guid? RecipientUid { get; private set; }
        public EmailResourceType ResourceType { get; private set; }
        public string Message { get; private set; }
        public string Subject { get; private set; }
        public string EmailAddress { get; private set; }
        /// <summary>
        /// The constructor does not check it, so it can be null or empty.
        /// </summary>
        public IEnumerable<AttachmentContent> Attachments { get; private set; }
    }
}
