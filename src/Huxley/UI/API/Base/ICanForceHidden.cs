namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// A control or view that an LFS (edition) policy can hide whatever its own state.
    /// </summary>
    public interface ICanForceHidden
    {
        bool ForceHidden { get; set; }
    }
}
