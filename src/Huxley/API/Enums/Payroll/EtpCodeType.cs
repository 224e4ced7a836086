namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// ETP codes: R and O are life benefit, S and P multiple benefit, D, B, N and T death benefit.
    /// The values are the offsets UIEtpDetails and the radio groups rely on.
    /// </summary>
    public enum EtpCodeType
    {
        R = 0,
        O = 1,
        S = 2,
        P = 3,
        D = 4,
        B = 5,
        N = 6,
        T = 7
    }
}
