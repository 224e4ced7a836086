/*
 * A grid column carrying an IsSearchable flag for callers to consult.
 */
using DevExpress.XtraGrid.Columns;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    public class ExtGridColumn : GridColumn
    {
        public bool IsSearchable { get; set; }
    }
}
