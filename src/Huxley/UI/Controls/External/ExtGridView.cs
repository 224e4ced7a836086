/*
 * Adds two optional synthetic columns to a grid view and routes their events. HasCheckableColumn
 * and HasDrilldownColumn create or remove the column objects, and the view's handlers recognise a
 * column by comparing against those references. An edit in a check-column cell raises
 * CheckColumnCheckedChanged, and editing is refused on read-only rows. Clicks arrive from a
 * DataGridView found among the grid control's child controls and hooked in OnGridControlChanged: a
 * header click at column index 0 runs CheckAll, and a left click on a drill-down cell raises
 * DrillDownClicked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    /// <summary>
    /// A grid view that can show a check column first (HasCheckableColumn) ticking the rows'
    /// <see cref="IUICheckable.Checked"/> (read-only rows cannot be ticked; a click on its header ticks
    /// all rows, or unticks them when all are ticked), and a narrow drill-down column at DrilldownColumnIndex
    /// (HasDrilldownColumn) whose arrow, clicked, raises DrillDownClicked with its row.
    /// </summary>
    public class ExtGridView : GridView
    {
        private GridColumn _checkColumn;
        private GridColumn _drilldownColumn;
        /// <summary>
        /// The DataGridView whose mouse events are already hooked, so a repeated change of grid
        /// control does not subscribe the same handlers twice.
        /// </summary>
        private DataGridView _host;

        public ExtGridView()
        {
            CellValueChanged += (s, e) =>
            {
                if (e.Column == _checkColumn)
                {
                    CheckColumnCheckedChanged?.Invoke(this, new CheckedChangedArgs());
                }
            };
            // The |= keeps a cancel already set by other handlers. Only rows that are IUICheckable
            // and ReadOnly are refused; rows of other types stay editable.
            ShowingEditor += (s, e) =>
                e.Cancel |= FocusedColumn == _checkColumn && _checkColumn != null && (GetFocusedRow() as IUICheckable)?.ReadOnly == true;
            CustomDrawCell += (s, e) =>
            {
                if (e.Column == _drilldownColumn)
                {
                    // Replaces the cell text with the arrow glyph; the column is given no
                    // FieldName, so there is no data text to keep.
                    e.DisplayText = "\u25BA";
                }
            };
        }

        public event CheckedChangedEventHandler CheckColumnCheckedChanged;

        public event DrilldownClickedEventHandler DrillDownClicked;

        public bool HasCheckableColumn
        {
            get { return _checkColumn != null; }
            set
            {
                // Setting the current state again returns early, so no second column is created or
                // inserted.
                if (value == HasCheckableColumn)
                {
                    return;
                }
                if (value)
                {
                    // The column binds to each row's Checked property by field name, so rows need
                    // only a property named Checked.
                    _checkColumn = new GridColumn { FieldName = "Checked", Caption = " ", ColumnEdit = new RepositoryItemCheckEdit(), Width = 30, VisibleIndex = 0 };
                    _checkColumn.OptionsColumn.FixedWidth = true;
                    _checkColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
                    Columns.Insert(0, _checkColumn);
                }
                else
                {
                    Columns.Remove(_checkColumn);
                    _checkColumn = null;
                }
            }
        }

        public bool HasDrilldownColumn
        {
            get { return _drilldownColumn != null; }
            set
            {
                if (value == HasDrilldownColumn)
                {
                    return;
                }
                if (value)
                {
                    _drilldownColumn = new GridColumn { Caption = " ", Width = 20, VisibleIndex = 0 };
                    _drilldownColumn.OptionsColumn.FixedWidth = true;
                    _drilldownColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
                    _drilldownColumn.OptionsColumn.AllowFocus = false;
                    // DrilldownColumnIndex is read only at this moment, so set it before turning
                    // the column on; changing it later does not move the column.
                    Columns.Insert(DrilldownColumnIndex, _drilldownColumn);
                }
                else
                {
                    Columns.Remove(_drilldownColumn);
                    _drilldownColumn = null;
                }
            }
        }

        public int DrilldownColumnIndex { get; set; }

        public bool SuppressValidationRules { get; set; }

        public string AllowStoreIsolateGridLayoutName { get; set; }

        public bool AutoResizeBasedOnRows { get; set; }

        /// <summary>The ticked rows in the order shown.</summary>
        public List<T> GetCheckedRows<T>() where T : IUICheckable
        {
            // Covers row handles 0 to RowCount - 1; rows that are not T are dropped instead of
            // failing a cast.
            return Enumerable.Range(0, RowCount).Select(GetRow).OfType<T>().Where(row => row.Checked).ToList();
        }

        /// <summary>Brings a partly shown row fully into view when its cell of the check column is pressed.</summary>
        public void HandlePartiallyVisibleRowWithCheckableColumn(MouseEventArgs e, GridColumn checkColumn)
        {
            var hit = CalcHitInfo(e.Location);
            if (hit.InRowCell && hit.Column == checkColumn)
            {
                MakeRowVisible(hit.RowHandle, false);
            }
        }

        protected override void OnGridControlChanged()
        {
            base.OnGridControlChanged();
            // Only the first DataGridView child is used; if there is none, no click handling is
            // hooked.
            var host = GridControl?.Controls.OfType<DataGridView>().FirstOrDefault();
            if (host != null && host != _host)
            {
                _host = host;
                host.ColumnHeaderMouseClick += (s, e) =>
                {
                    // Compares against position 0, where HasCheckableColumn inserts the check
                    // column, and only acts while that column is shown.
                    if (e.ColumnIndex == 0 && _checkColumn != null && _checkColumn.Visible)
                    {
                        CheckAll();
                    }
                };
                host.MouseClick += (s, e) =>
                {
                    var hit = CalcHitInfo(e.Location);
                    // Only left clicks inside a row cell of the drill-down column count,
                    // hit-tested at the click position against this view.
                    if (e.Button == MouseButtons.Left && hit.InRowCell && hit.Column == _drilldownColumn)
                    {
                        DrillDownClicked?.Invoke(this, new DrilldownClickedArgs(GetRow(hit.RowHandle)));
                    }
                };
            }
        }

        /// <summary>Ticks the rows through the check column's field, which rows may have without being IUICheckable.</summary>
        private void CheckAll()
        {
            // Read-only IUICheckable rows are excluded from both the decision and the change; rows
            // of other types are included.
            var rows = Enumerable.Range(0, RowCount).Where(handle => (GetRow(handle) as IUICheckable)?.ReadOnly != true).ToList();
            // Ticks every eligible row when any of them is not exactly true, and unticks only when
            // all are true. For example, rows true, false, true give check = true, while true,
            // true give false. With no eligible rows nothing changes.
            var check = rows.Any(handle => !Equals(GetRowCellValue(handle, _checkColumn), true));
            rows.ForEach(handle => SetRowCellValue(handle, _checkColumn, check));
        }
    }
}
