namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// A control or view that a UAC policy can disable whatever its own state.
    /// </summary>
    public interface ICanForceDisabled
    {
        bool ForceDisabled { get; set; }
    }
}
