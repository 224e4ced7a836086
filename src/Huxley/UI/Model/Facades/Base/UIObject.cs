using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Services;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Base
{
    /// <summary>
    /// Base of the UI facades: context, validator, dirty state, property change notification and
    /// validation against the UI business rules of the facade's type.
    /// </summary>
    [TypeDescriptionProvider(typeof(UIObjectTypeDescriptionProvider))]
    public abstract class UIObject : IUIObject, IUIValidatable, INotifyPropertyChanged
    {
        private object _validator;
        private readonly Dictionary<string, List<IUIValidationResult>> _validationResults =
            new Dictionary<string, List<IUIValidationResult>>();

        public event PropertyChangedEventHandler PropertyChanged;

        public IUIContext Context { get; private set; }

        private bool _isDirty;

        /// <summary>
        /// True once view binding or the code marked the object, or a value of its business object changed.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty || BusinessObjectChanged(); }
            protected set { _isDirty = value; }
        }

        /// <summary>
        /// While true, property changes are neither announced nor mark the object dirty.
        /// </summary>
        public bool SuppressUIPropertyChanged { get; set; }

        public void SetContext(IUIContext context)
        {
            Context = context;
        }

        /// <summary>
        /// The service that supplies this object's business rules; without one, GetValidator is asked.
        /// </summary>
        public void SetValidator(object validator)
        {
            _validator = validator;
        }

        protected virtual object GetValidator()
        {
            return null;
        }

        protected IValidationService ValidationService
        {
            get
            {
                if (_validator == null && Context != null)
                {
                    _validator = GetValidator();
                }

                return _validator as IValidationService;
            }
        }

        public void ResetIsDirty()
        {
            IsDirty = false;
            KeepBusinessObjectValues();
        }

        protected virtual bool BusinessObjectChanged()
        {
            return false;
        }

        protected virtual void KeepBusinessObjectValues()
        {
        }

        /// <summary>
        /// Called by view binding after it wrote a property: marks the object dirty and announces the change.
        /// </summary>
        public void OnUIPropertyChanged(string propertyName)
        {
            if (SuppressUIPropertyChanged)
            {
                return;
            }

            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Makes the changes of a child facade count as changes of this one.
        /// </summary>
        protected void BindUIPropertyChanged(UIObject child)
        {
            if (child != null)
            {
                child.PropertyChanged += (sender, e) => OnUIPropertyChanged(e.PropertyName);
            }
        }

        protected virtual void OnBusinessObjectChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }

        /// <summary>
        /// Drops what the facade cached from its business object.
        /// </summary>
        public virtual void Cleanup()
        {
        }

        /// <summary>
        /// Wraps a business object in a new facade of type TUI that shares this object's context.
        /// </summary>
        protected TUI BuildUIObject<T, TUI>(T businessObject)
            where T : class
            where TUI : UIObject
        {
            return UIObjectFactory.Create<T, TUI>(businessObject, Context);
        }

        /// <summary>
        /// Wraps business objects in a new facade list of type TUIList that shares this object's context.
        /// </summary>
        protected TUIList BuildUIObject<T, TUIList>(IEnumerable<T> businessObjects)
            where T : class
            where TUIList : IUIObjectList<T>, new()
        {
            var list = new TUIList();
            list.SetContext(Context);
            list.InjectBusinessObjectList(businessObjects ?? Enumerable.Empty<T>());
            return list;
        }

        /// <summary>
        /// Reads the business object with the id through the service and wraps it.
        /// </summary>
        protected TUI BuildUIObject<TService, T, TUI>(int id)
            where TService : class, IService<T>
            where T : class
            where TUI : UIObject
        {
            return BuildUIObject<T, TUI>(Context.CreateService<TService>().GetItemById(id));
        }

        /// <summary>
        /// Lets a facade add rules to those its context holds for its type.
        /// </summary>
        protected virtual IEnumerable<IUIBusinessRuleDescriptor> ExtendUIRules(IEnumerable<IUIBusinessRuleDescriptor> uiRules)
        {
            return uiRules;
        }

        private IEnumerable<IUIBusinessRuleDescriptor> GetUIRules()
        {
            var contextRules = Context != null ? Context.GetObjectRules(GetType()) : null;
            return ExtendUIRules(contextRules ?? Enumerable.Empty<IUIBusinessRuleDescriptor>())
                   ?? Enumerable.Empty<IUIBusinessRuleDescriptor>();
        }

        public IEnumerable<IUIValidationResult> Validate()
        {
            var results = new List<IUIValidationResult>();
            foreach (var propertyRules in GetUIRules().GroupBy(r => r.PropertyName))
            {
                results.AddRange(Validate(propertyRules.Key, propertyRules));
            }

            return results;
        }

        public IEnumerable<IUIValidationResult> Validate(string propertyName)
        {
            return Validate(propertyName, GetUIRules().Where(r => r.PropertyName == propertyName));
        }

        private IEnumerable<IUIValidationResult> Validate(string propertyName, IEnumerable<IUIBusinessRuleDescriptor> rules)
        {
            var property = GetType().GetProperties().FirstOrDefault(p => p.Name == propertyName);
            var results = new List<IUIValidationResult>();
            if (property != null && property.CanRead)
            {
                var value = property.GetValue(this, null);
                var productProfile = Context != null ? Context.ProductProfile : null;
                results.AddRange(rules.Select(r => r.Validate(this, value)).Where(r => r != null)
                    .GroupBy(r => r.GetLocalisedText(productProfile)).Select(g => g.First()));
            }

            _validationResults[propertyName] = results;
            return results;
        }

        public IEnumerable<IUIValidationResult> ValidationResults(string propertyName)
        {
            List<IUIValidationResult> results;
            return _validationResults.TryGetValue(propertyName, out results)
                ? results
                : Enumerable.Empty<IUIValidationResult>();
        }
    }
}
