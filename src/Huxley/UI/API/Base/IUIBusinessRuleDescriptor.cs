namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// A business rule attached to a property of a UI facade type.
    /// </summary>
    public interface IUIBusinessRuleDescriptor
    {
        string PropertyName { get; }

        /// <summary>
        /// Checks the property's value; null when it passes.
        /// </summary>
        IUIValidationResult Validate(object uiObject, object value);
    }
}
