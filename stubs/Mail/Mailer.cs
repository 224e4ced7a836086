// Stand-in for the installation of the mail client and the online email service: registers them where NotificationHelper finds them.
namespace Mail
{
    using VALNEVIK.Huxley.UI.Controllers.Helpers;
    using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;

    public static class Mailer
    {
        /// <summary>
        /// Messages of both go into outboxFolder as .eml files, sent from fromAddress.
        /// </summary>
        public static void Register(string outboxFolder, string fromAddress)
        {
            var client = new MailClient(outboxFolder, fromAddress);
            ServiceRegistry.Register<IMailClient>(client);
            ServiceRegistry.Register<IOnlineEmailService>(new OnlineEmailService(client));
        }
    }
}
