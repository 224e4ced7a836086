using System.Collections.Generic;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Forms.BaseForms
{
    /// <summary>
    /// An action run by PerformAction on the given UI objects; false when it did not complete.
    /// </summary>
    public delegate bool MethodToExecute(IEnumerable<IUIObject> uiObjects);
}
