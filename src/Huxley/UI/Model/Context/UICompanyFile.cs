/*
 * Holds what the UI needs to know about the open company file: its path, its flags, its product
 * profile, its entitlements and a session store for that file. Every value is set once in the
 * constructor. The entitlements are copied into a set, so HasEntitlement is a constant-time
 * lookup.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Context
{
    /// <summary>
    /// The open company file, as the start builds it from what the company file server reports.
    /// </summary>
    public class UICompanyFile : IUICompanyFile
    {
        private readonly HashSet<SystemEntitlementId> _entitlements;

        public UICompanyFile(string path, bool isReadOnly, bool isOnline, bool isSmartEmail, IUIProductProfile productProfile,
            IEnumerable<SystemEntitlementId> entitlements)
        {
            Path = path;
            IsReadOnly = isReadOnly;
            IsOnline = isOnline;
            IsSmartEmail = isSmartEmail;
            ProductProfile = productProfile;
            // A null entitlement sequence becomes an empty set, so HasEntitlement then returns
            // false for every id. Duplicate ids collapse into one entry.
            _entitlements = new HashSet<SystemEntitlementId>(entitlements ?? new SystemEntitlementId[0]);
            // Each company file object gets its own new store, so no remembered values carry over
            // from another file.
            SessionStore = new UISessionStore();
        }

        public string Path { get; }

        public bool IsReadOnly { get; }

        public bool IsOnline { get; }

        public bool IsSmartEmail { get; }

        public IUIProductProfile ProductProfile { get; }

        public ISessionStore SessionStore { get; }

        public bool HasEntitlement(SystemEntitlementId entitlement)
        {
            return _entitlements.Contains(entitlement);
        }
    }
}
