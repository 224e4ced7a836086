namespace VALNEVIK.Huxley.API.Services.Core
{
    /// <summary>
    /// Sets of cached data a context can drop and reload.
    /// </summary>
    public enum SetType
    {
        Company,
        SetTFN
    }
}
