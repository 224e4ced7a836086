using System.Windows.Forms;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.UI.Forms.BaseForms
{
    /// <summary>
    /// A view that shows validation messages (blinkies) beside its controls.
    /// </summary>
    public interface IViewContainer
    {
        void SetBlinkyMessage(Control control, string message, Severity severity);

        void ClearBlinky(Control control);
    }
}
