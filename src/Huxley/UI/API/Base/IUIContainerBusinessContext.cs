namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// A context that holds the container a container service loads for a view.
    /// </summary>
    public interface IUIContainerBusinessContext<TContainer> : IUIContext where TContainer : class
    {
        /// <summary>
        /// The container held, or null before one is loaded or set.
        /// </summary>
        TContainer GetContainerObject();

        /// <summary>
        /// Loads a fresh container from the service and holds it.
        /// </summary>
        TContainer GetNewContainerObject();

        void SetContainerObject(TContainer container);
    }
}
