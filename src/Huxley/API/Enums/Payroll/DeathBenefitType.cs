/*
 * Death benefit kinds; None has no Description, while the other three carry display text.
 */
namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    public enum DeathBenefitType
    {
        None,
        [System.ComponentModel.Description("ETP lump sum")]
        ETPLumpSum,
        [System.ComponentModel.Description("Superannuation death benefit")]
        SuperAnnuationDeath,
        [System.ComponentModel.Description("Superannuation disability benefit")]
        SuperAnnuationDisability
    }
}
