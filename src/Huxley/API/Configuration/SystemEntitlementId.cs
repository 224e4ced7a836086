namespace VALNEVIK.Huxley.API.Configuration
{
    /// <summary>
    /// Entitlements a user can hold (UAC).
    /// </summary>
    public enum SystemEntitlementId
    {
        None,
        PAYROLLAU_PAYMENTSUMMARYOPTION,
        Backup
    }
}
