using System.Collections.Generic;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Base
{
    /// <summary>
    /// A list of facades built from business objects of type T.
    /// </summary>
    public interface IUIObjectList<T> where T : class
    {
        void SetContext(IUIContext context);

        void InjectBusinessObjectList(IEnumerable<T> businessObjects);
    }
}
