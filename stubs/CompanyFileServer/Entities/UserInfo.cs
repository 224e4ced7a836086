// Part of the company file server stand-in (stands in for the server that holds company files).
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    /// <summary>
    /// The user signed on to the company file and the entitlements (UAC) the user holds.
    /// </summary>
    public class UserInfo
    {
        public string Name { get; set; }
        public List<SystemEntitlementId> Entitlements { get; set; } = new List<SystemEntitlementId>();
    }
}
