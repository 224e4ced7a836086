namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// The order matters: forms cast a combo index to this type.
    /// </summary>
    public enum EtpBenefitType
    {
        Unknown = 0,
        LifeBenefit,
        MultipleBenefit,
        DeathBenefit
    }
}
