using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Framework.Utilities
{
    /// <summary>
    /// Applies the user's entitlements (UAC) to the controls of a view.
    /// </summary>
    public static class UACImplementation
    {
        /// <summary>
        /// Every item is enabled again, then the items of each entitlement the user lacks are
        /// disabled.
        /// </summary>
        public static void ApplyDisable(ICanForceDisabled[] items, Dictionary<SystemEntitlementId, ICanForceDisabled[]> entitlementMap, Func<SystemEntitlementId, bool> hasEntitlement)
        {
            foreach (var item in items)
            {
                item.ForceDisabled = false;
            }
            foreach (var entry in entitlementMap)
            {
                if (hasEntitlement(entry.Key))
                {
                    continue;
                }
                foreach (var item in entry.Value)
                {
                    item.ForceDisabled = true;
                }
            }
        }
    }
}
