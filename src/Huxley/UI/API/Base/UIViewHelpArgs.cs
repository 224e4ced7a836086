using System;

namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// Raised before a view's help is shown.
    /// </summary>
    public class UIViewHelpArgs : EventArgs
    {
        public int HelpWindowOffsetID { get; set; }
    }
}
