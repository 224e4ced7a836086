using System.Windows.Forms;

namespace VALNEVIK.Huxley.UI.Forms.BaseForms
{
    /// <summary>
    /// A view that shows validation messages (blinkies) beside its controls.
    /// </summary>
    public interface IViewContainer
    {
        void ClearBlinky(Control control);
    }
}
