using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Base
{
    /// <summary>
    /// A facade over one business object of type T.
    /// </summary>
    public abstract class UIObject<T> : UIObject, IUIObject<T> where T : class
    {
        protected UIObject()
        {
        }

        protected UIObject(T businessObject)
        {
            BusinessObject = businessObject;
        }

        public T BusinessObject { get; private set; }

        /// <summary>
        /// Replaces the business object; what was cached from the old one is dropped (Cleanup).
        /// </summary>
        public void InjectBusinessObject(T businessObject)
        {
            BusinessObject = businessObject;
            Cleanup();
            OnBusinessObjectChanged();
        }
    }
}
