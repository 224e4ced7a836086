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
        /// Points the list at new business objects: facades already in the list are given the
        /// object at their position (so they keep their type), missing ones are built, extra ones dropped.
        /// </summary>
        public void InjectBusinessObjectList(IEnumerable<T> businessObjects)
        {
            var items = businessObjects == null ? new List<T>() : businessObjects.ToList();
            var raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                while (Count > items.Count)
                {
                    RemoveAt(Count - 1);
                }

                for (var i = 0; i < items.Count; i++)
                {
                    if (i < Count)
                    {
                        this[i].InjectBusinessObject(items[i]);
                    }
                    else
                    {
                        Add(UIObjectFactory.Create<T, TUI>(items[i], _context));
                    }
                }
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }

            ResetBindings();
        }
    }
}
