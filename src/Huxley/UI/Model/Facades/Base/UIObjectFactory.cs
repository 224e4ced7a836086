using System;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Base
{
    internal static class UIObjectFactory
    {
        /// <summary>
        /// A new TUI made by its constructor that takes the business object; null for null.
        /// </summary>
        public static TUI Create<T, TUI>(T businessObject, IUIContext context)
            where T : class
            where TUI : UIObject
        {
            if (businessObject == null)
            {
                return null;
            }

            var uiObject = (TUI)Activator.CreateInstance(typeof(TUI), businessObject);
            uiObject.SetContext(context);
            return uiObject;
        }
    }
}
