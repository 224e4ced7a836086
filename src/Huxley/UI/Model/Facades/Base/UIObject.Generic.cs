using System.Linq;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Base
{
    /// <summary>
    /// A facade over one business object of type T.
    /// </summary>
    public abstract class UIObject<T> : UIObject, IUIObject<T> where T : class
    {
        private object[] _values;

        protected UIObject()
        {
        }

        protected UIObject(T businessObject)
        {
            BusinessObject = businessObject;
            KeepBusinessObjectValues();
        }

        public T BusinessObject { get; private set; }

        /// <summary>
        /// Replaces the business object; what was cached from the old one is dropped (Cleanup).
        /// </summary>
        public void InjectBusinessObject(T businessObject)
        {
            BusinessObject = businessObject;
            KeepBusinessObjectValues();
            Cleanup();
            OnBusinessObjectChanged();
        }

        /// <summary>
        /// The values of the business object's plain properties (numbers, flags, dates, text).
        /// </summary>
        private object[] ReadBusinessObjectValues()
        {
            return BusinessObject?.GetType().GetProperties()
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && (p.PropertyType.IsValueType || p.PropertyType == typeof(string)))
                .Select(p => p.GetValue(BusinessObject, null)).ToArray();
        }

        /// <summary>
        /// A value written onto the business object since it was wrapped or the facade was reset
        /// makes the facade dirty; writing the same value again does not.
        /// </summary>
        protected override bool BusinessObjectChanged()
        {
            return _values != null && !_values.SequenceEqual(ReadBusinessObjectValues());
        }

        protected override void KeepBusinessObjectValues()
        {
            _values = ReadBusinessObjectValues();
        }
    }
}
