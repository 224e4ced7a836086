namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// The tab of a card's payroll details the card view opens on.
    /// </summary>
    public enum CardDetailPayrollSubType
    {
        OtherPayrollInfoCard
    }
}
