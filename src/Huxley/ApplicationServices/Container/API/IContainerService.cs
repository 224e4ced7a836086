namespace VALNEVIK.Huxley.ApplicationServices.Container.API
{
    /// <summary>
    /// A service that hands a screen all the data it needs at once, in a container.
    /// </summary>
    public interface IContainerService<out TContainer> where TContainer : class
    {
        TContainer GetNewContainerObject();
    }
}
