namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// A UI facade over a business object.
    /// </summary>
    public interface IUIObject
    {
    }

    public interface IUIObject<T> : IUIObject
    {
        T BusinessObject { get; }

        void InjectBusinessObject(T businessObject);
    }
}
