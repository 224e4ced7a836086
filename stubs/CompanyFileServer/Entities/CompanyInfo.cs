// Part of the company file server stand-in (stands in for the server that holds company files).
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    /// <summary>
    /// The company record; the address is kept as lines ("Suburb STATE postcode" last but the country).
    /// </summary>
    public class CompanyInfo : ICompany
    {
        public string CompanyName { get; set; }
        public List<string> AddressLines { get; set; } = new List<string>();
        public string PhoneNumber { get; set; }
        public string FaxNumber { get; set; }
        public string Email { get; set; }
        public string ABN { get; set; }
        public string ABNBranch { get; set; }

        [JsonIgnore]
        public string Address => string.Join(Environment.NewLine, AddressLines);
    }
}
