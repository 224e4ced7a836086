// Stand-in for the user's mail client: each message becomes a .eml file, with its attachments, in an outbox folder.
namespace Mail
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Mail;
    using VALNEVIK.Huxley.UI.Controllers.Helpers;

    public class MailClient : IMailClient
    {
        public MailClient(string outboxFolder, string fromAddress)
        {
            OutboxFolder = outboxFolder;
            FromAddress = fromAddress;
        }

        /// <summary>
        /// The folder the messages are written into (made when first used).
        /// </summary>
        public string OutboxFolder { get; set; }

        /// <summary>
        /// The sender's address: the mail account the messages go out from.
        /// </summary>
        public string FromAddress { get; set; }

        public void Send(string toAddress, string ccAddress, string subject, string body, IEnumerable<string> attachmentFiles)
        {
            Directory.CreateDirectory(OutboxFolder);
            using (var message = new MailMessage(FromAddress, toAddress, subject, body))
            using (var client = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = Path.GetFullPath(OutboxFolder) })
            {
                if (!string.IsNullOrEmpty(ccAddress))
                {
                    message.CC.Add(ccAddress);
                }
                foreach (var file in attachmentFiles)
                {
                    message.Attachments.Add(new Attachment(file));
                }
                client.Send(message);
            }
        }
    }
}
