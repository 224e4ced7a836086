using System;

namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// The buttons the window hosting a view shows.
    /// </summary>
    [Flags]
    public enum FormButtonsStates
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
        Help = 4,
        OkCancel = Ok | Cancel,
        CancelOk = Ok | Cancel,
        DefaultButtons = Ok | Cancel | Help
    }
}
