namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// The part of a card the card view opens on.
    /// </summary>
    public enum CardDetailType
    {
        PayrollDetails
    }
}
