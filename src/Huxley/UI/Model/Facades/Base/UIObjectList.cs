using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Base
{
    /// <summary>
    /// A bindable list of facades over business objects. Adding, removing and clearing change only
    /// this list, not the business collection it was built from.
    /// </summary>
    public class UIObjectList<TUI, T> : BindingList<TUI>, IUIObjectList<T>
        where TUI : UIObject, IUIObject<T>
        where T : class
    {
        private IUIContext _context;
        private object _validator;

        public UIObjectList()
        {
        }

        public UIObjectList(IEnumerable<T> businessObjects)
        {
            InjectBusinessObjectList(businessObjects);
        }

        /// <summary>
        /// Gives the context to every facade in the list, now and when added later.
        /// </summary>
        public void SetContext(IUIContext context)
        {
            _context = context;
            foreach (var item in this)
            {
                item.SetContext(context);
            }
        }

        /// <summary>
        /// Gives the validator to every facade in the list, now and when added later.
        /// </summary>
        public void SetValidator(object validator)
        {
            _validator = validator;
            foreach (var item in this)
            {
                item.SetValidator(validator);
            }
        }

        protected override void InsertItem(int index, TUI item)
        {
            if (item != null)
            {
                if (_context != null)
                {
                    item.SetContext(_context);
                }

                if (_validator != null)
                {
                    item.SetValidator(_validator);
                }
            }

            base.InsertItem(index, item);
        }

        /// <summary>
        /// Points the list at new business objects. Each is given to a facade already in the list
        /// that wraps an object of the same kind (so it keeps its facade type, context and validator),
        /// else to a new TUI; facades left over are dropped.
        /// </summary>
        public void InjectBusinessObjectList(IEnumerable<T> businessObjects)
        {
            var unused = this.ToList();
            var items = new List<TUI>();
            foreach (var businessObject in businessObjects ?? Enumerable.Empty<T>())
            {
                var item = unused.FirstOrDefault(u => u.BusinessObject != null && u.BusinessObject.GetType() == businessObject.GetType());
                if (item == null)
                {
                    items.Add(UIObjectFactory.Create<T, TUI>(businessObject, _context));
                    continue;
                }

                unused.Remove(item);
                item.InjectBusinessObject(businessObject);
                items.Add(item);
            }

            var raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                ClearItems();
                items.ForEach(Add);
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }

            ResetBindings();
        }
    }
}
