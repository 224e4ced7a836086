using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.Notification;

namespace VALNEVIK.Huxley.UI.Controllers.Helpers
{
    /// <summary>
    /// The online (smart) email service: sends each notification with the resource it names and
    /// the attachments given for all of them (none when null).
    /// </summary>
    public interface IOnlineEmailService
    {
        void Send(IEnumerable<NotificationDetail> notifications, IEnumerable<AttachmentContent> attachments);
    }
}
