// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : NotifyingCollection<GridColumn>
    {
        private readonly ColumnView _view;

        internal GridColumnCollection(ColumnView view)
        {
            _view = view;
        }

        /// <summary>The column bound to the field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (var column in this)
                {
                    if (column.FieldName == fieldName)
                        return column;
                }
                return null;
            }
        }

        protected override void OnChanged()
        {
            foreach (var column in this)
                column.View = _view;
            base.OnChanged();
        }
    }
}
