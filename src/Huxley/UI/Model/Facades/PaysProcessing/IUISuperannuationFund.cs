namespace VALNEVIK.Huxley.UI.Model.Facades.PaysProcessing
{
    /// <summary>
    /// A superannuation fund as the UI shows it.
    /// </summary>
    public interface IUISuperannuationFund
    {
    }
}
