/*
 * Carries the row object whose drill-down arrow was clicked to the handlers of DrillDownClicked.
 */
using System;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    public class DrilldownClickedArgs : EventArgs
    {
        public DrilldownClickedArgs(object clickedRow)
        {
            ClickedRow = clickedRow;
        }

        public object ClickedRow { get; }
    }
}
