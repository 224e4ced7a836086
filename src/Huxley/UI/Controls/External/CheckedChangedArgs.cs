using System;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    /// <summary>Raised by <see cref="ExtGridView.CheckColumnCheckedChanged"/> after a row is ticked or unticked.</summary>
    public class CheckedChangedArgs : EventArgs
    {
    }
}
