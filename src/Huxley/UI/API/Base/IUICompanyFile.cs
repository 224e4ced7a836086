using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// The open company file: where it is, how it may be used, its edition and the user's entitlements.
    /// </summary>
    public interface IUICompanyFile
    {
        string Path { get; }

        bool IsReadOnly { get; }

        bool IsOnline { get; }

        /// <summary>
        /// Whether emails go through the online email service instead of the mail client.
        /// </summary>
        bool IsSmartEmail { get; }

        IUIProductProfile ProductProfile { get; }

        bool HasEntitlement(SystemEntitlementId entitlement);

        ISessionStore SessionStore { get; }
    }
}
