// Part of the company file server stand-in (stands in for the server that holds company files).
using System;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public class EtpDetails : IEtpDetails
    {
        /// <summary>
        /// The SQL datetime minimum (1 January 1753) stands for "no payment date".
        /// </summary>
        public static readonly DateTime NoDate = new DateTime(1753, 1, 1);

        public DateTime PaymentDate { get; set; } = NoDate;
        public bool IsTransitional { get; set; }
        public bool IsFromEarlyIncomeYear { get; set; }
        public DeathBenefitType DeathBenefit { get; set; }
        public EtpCodeType? EtpCode { get; set; }
    }
}
