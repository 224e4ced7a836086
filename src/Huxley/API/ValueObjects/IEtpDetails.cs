/*
 * ETP payment details: date, transitional and earlier-income-year flags, death benefit type, and a
 * nullable EtpCodeType code.
 */
using System;
using VALNEVIK.Huxley.API.Enums.Payroll;

namespace VALNEVIK.Huxley.API.ValueObjects
{
    public interface IEtpDetails
    {
        DateTime PaymentDate { get; set; }
        bool IsTransitional { get; set; }
        bool IsFromEarlyIncomeYear { get; set; }
        DeathBenefitType DeathBenefit { get; set; }
        EtpCodeType? EtpCode { get; set; }
    }
}
