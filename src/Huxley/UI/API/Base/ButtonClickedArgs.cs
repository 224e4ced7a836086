using System.ComponentModel;

namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// Raised when a view's OK (or wizard navigation) button is clicked.
    /// </summary>
    public class ButtonClickedArgs : CancelEventArgs
    {
        /// <summary>
        /// Whether the hosting window closes after the click has been handled.
        /// </summary>
        public bool CloseForm { get; set; }
    }
}
