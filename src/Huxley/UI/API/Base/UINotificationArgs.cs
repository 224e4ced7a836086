using System;

namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// A notification offered to open views; a view that sets Handled gets refreshed.
    /// </summary>
    public class UINotificationArgs : EventArgs
    {
        public bool Handled { get; set; }
    }
}
