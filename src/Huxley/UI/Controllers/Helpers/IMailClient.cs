using System.Collections.Generic;

namespace VALNEVIK.Huxley.UI.Controllers.Helpers
{
    /// <summary>
    /// Sends a message built by the program, with files attached.
    /// </summary>
    public interface IMailClient
    {
        void Send(string toAddress, string ccAddress, string subject, string body, IEnumerable<string> attachmentFiles);
    }
}
