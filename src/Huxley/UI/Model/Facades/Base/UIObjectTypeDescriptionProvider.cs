/*
 * Hooks into TypeDescriptor so that every property descriptor handed out for a UIObject type is
 * wrapped. A write through the wrapper first sets the value through the original descriptor, then
 * calls OnUIPropertyChanged with the property name. That call marks the object dirty and raises
 * PropertyChanged, unless SuppressUIPropertyChanged is set. Reads, resets and metadata pass
 * straight through to the original descriptor.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace VALNEVIK.Huxley.UI.Model.Facades.Base
{
    /// <summary>
    /// Makes a property written through a PropertyDescriptor (grids, WinForms binding) announce
    /// the change through UIObject.OnUIPropertyChanged.
    /// </summary>
    internal class UIObjectTypeDescriptionProvider : TypeDescriptionProvider
    {
        /// <summary>
        /// Chains to the default provider for object, so base.GetTypeDescriptor returns the usual
        /// reflection-based descriptor, which Descriptor then wraps.
        /// </summary>
        public UIObjectTypeDescriptionProvider() : base(TypeDescriptor.GetProvider(typeof(object)))
        {
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new Descriptor(base.GetTypeDescriptor(objectType, instance));
        }

        private class Descriptor : CustomTypeDescriptor
        {
            public Descriptor(ICustomTypeDescriptor parent) : base(parent)
            {
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return Wrap(base.GetProperties());
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return Wrap(base.GetProperties(attributes));
            }

            private static PropertyDescriptorCollection Wrap(PropertyDescriptorCollection properties)
            {
                // Passing true as the second argument makes the returned collection read-only.
                return new PropertyDescriptorCollection(properties.Cast<PropertyDescriptor>()
                    .Select(p => (PropertyDescriptor)new NotifyingPropertyDescriptor(p)).ToArray(), true);
            }
        }

        private class NotifyingPropertyDescriptor : PropertyDescriptor
        {
            private readonly PropertyDescriptor _inner;

            /// <summary>
            /// Passing inner to the base constructor copies its name and attributes, so Name in
            /// SetValue is the wrapped property's name.
            /// </summary>
            public NotifyingPropertyDescriptor(PropertyDescriptor inner) : base(inner)
            {
                _inner = inner;
            }

            public override Type ComponentType => _inner.ComponentType;

            public override bool IsReadOnly => _inner.IsReadOnly;

            public override Type PropertyType => _inner.PropertyType;

            public override bool CanResetValue(object component) => _inner.CanResetValue(component);

            public override object GetValue(object component) => _inner.GetValue(component);

            public override void ResetValue(object component) => _inner.ResetValue(component);

            public override bool ShouldSerializeValue(object component) => _inner.ShouldSerializeValue(component);

            public override void SetValue(object component, object value)
            {
                // The value is written before the notification, so handlers that read it see the
                // new value. A component that is not a UIObject gets no notification.
                _inner.SetValue(component, value);
                (component as UIObject)?.OnUIPropertyChanged(Name);
            }
        }
    }
}
