// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Shows the rows on the GridControl's DataGridView in virtual mode (group rows have negative handles);
    /// the focused cell is kept here and the DataGridView follows it after the current event.
    /// </summary>
    public class GridView : ColumnView
    {
        private static readonly Image NoPicture = new Bitmap(1, 1);
        private readonly List<int> _display = new List<int>();
        private readonly List<string> _groupTexts = new List<string>();
        private readonly List<GridColumn> _shown = new List<GridColumn>();
        private DataGridView _grid;
        private Font _groupFont;
        private int _groupCount;
        private int _syncing;
        private int _editRow = -1;
        private int _editColumn = -1;
        private bool _syncPosted;
        private bool _editPending;
        private bool _layoutPosted;
        private bool _columnsDirty;
        private bool _rowsDirty;

        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();

        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        /// <summary>The first GroupCount entries of SortInfo group the rows.</summary>
        public int GroupCount
        {
            get { return _groupCount; }
            set
            {
                _groupCount = value;
                if (!IsInitializing)
                    RefreshData();
            }
        }

        /// <summary>Text of a group row: {0} the column caption, {1} the value, {2} the summary (none here).</summary>
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";

        public GridHitInfo CalcHitInfo(int x, int y)
        {
            return CalcHitInfo(new Point(x, y));
        }

        /// <summary>What lies under a point given in the GridControl's client coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo { RowHandle = InvalidRowHandle };
            if (_grid == null)
                return info;
            var hit = _grid.HitTest(point.X, point.Y);
            if (hit.RowIndex >= 0 && (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader))
            {
                info.InRow = true;
                info.RowHandle = HandleAt(hit.RowIndex);
                info.Column = ColumnAt(hit.ColumnIndex);
                info.InRowCell = hit.Type == DataGridViewHitTestType.Cell && info.RowHandle >= 0;
            }
            return info;
        }

        public override void ShowEditor()
        {
            RequestSync(true);
        }

        public override void MakeRowVisible(int rowHandle, bool invalidate)
        {
            // The invalidate argument is ignored here; DevExpress uses it to ask for a repaint of
            // the row.
            var row = _display.IndexOf(rowHandle);
            if (_grid == null || row < 0 || row >= _grid.RowCount)
                return;
            var first = _grid.FirstDisplayedScrollingRowIndex;
            if (row < first || row >= first + Math.Max(1, _grid.DisplayedRowCount(false)))
                _grid.FirstDisplayedScrollingRowIndex = row;
        }

        public override void RefreshData()
        {
            if (_grid != null && _grid.IsCurrentCellInEditMode)
                _grid.EndEdit();
            base.RefreshData();
        }

        protected override void OnGridControlChanged()
        {
            var grid = GridControl?.Host;
            if (grid == null || grid == _grid)
                return;
            _grid = grid;
            grid.CellValueNeeded += OnCellValueNeeded;
            grid.CellValuePushed += OnCellValuePushed;
            grid.CellFormatting += OnCellFormatting;
            grid.CellPainting += OnCellPainting;
            grid.RowPostPaint += OnRowPostPaint;
            grid.CurrentCellChanged += OnCurrentCellChanged;
            grid.CellBeginEdit += OnCellBeginEdit;
            grid.CellEndEdit += (s, e) => _editRow = _editColumn = -1;
            grid.EditingControlShowing += OnEditingControlShowing;
            grid.CellMouseClick += OnCellMouseClick;
            grid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            grid.KeyDown += OnKeyDown;
            grid.KeyUp += (s, e) => FocusedColumn?.ColumnEdit?.RaiseKeyUp(this, e);
            grid.MouseDown += (s, e) => RaiseMouseDown(e);
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.HandleCreated += (s, e) => RequestLayout();
            grid.TabHandler = HandleTab;
            grid.EditorKeyDown = RaiseKeyDown;
            _columnsDirty = _rowsDirty = true;
            RequestLayout();
        }

        internal override void OnColumnsChanged()
        {
            _columnsDirty = true;
            RequestLayout();
        }

        /// <summary>
        /// Group rows here form one flat level whose text joins every group column's value with " /
        /// ", and they are always expanded with no way to collapse them; DevExpress shows one
        /// nested group row per grouping level, lets each be collapsed, and starts them collapsed
        /// unless AutoExpandAllGroups is set.
        /// </summary>
        protected override void OnRowsLoaded()
        {
            _display.Clear();
            _groupTexts.Clear();
            for (var handle = 0; handle < RowCount; handle++)
            {
                if (_groupCount > 0)
                {
                    var text = GroupText(handle);
                    if (_groupTexts.Count == 0 || _groupTexts[_groupTexts.Count - 1] != text)
                    {
                        _groupTexts.Add(text);
                        _display.Add(-_groupTexts.Count);
                    }
                }
                _display.Add(handle);
            }
            _rowsDirty = true;
            RequestLayout();
        }

        /// <summary>Redraws the row and shows its column errors.</summary>
        protected override void OnRowChanged(int rowHandle)
        {
            var row = _display.IndexOf(rowHandle);
            if (_grid == null || row < 0 || row >= _grid.RowCount)
                return;
            for (var column = 0; column < _shown.Count; column++)
                _grid[column, row].ErrorText = GetColumnError(GetRow(rowHandle), _shown[column]);
            _grid.InvalidateRow(row);
        }

        protected override void OnFocusChanged()
        {
            RequestSync(false);
        }

        protected override bool IsValidRowHandle(int rowHandle)
        {
            return base.IsValidRowHandle(rowHandle) || rowHandle < 0 && _display.Contains(rowHandle);
        }

        protected override int FirstRowHandle
        {
            get { return _display.Count > 0 ? _display[0] : base.FirstRowHandle; }
        }

        protected override void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
                _grid?.Invalidate();
            else
                RefreshData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _groupFont?.Dispose();
            base.Dispose(disposing);
        }

        private int HandleAt(int row)
        {
            return row >= 0 && row < _display.Count ? _display[row] : InvalidRowHandle;
        }

        private GridColumn ColumnAt(int index)
        {
            return index >= 0 && index < _shown.Count ? _shown[index] : null;
        }

        private bool IsGroupColumn(GridColumn column)
        {
            for (var i = 0; i < _groupCount && i < SortInfo.Count; i++)
            {
                if (SortInfo[i].Column == column)
                    return true;
            }
            return false;
        }

        private string GroupText(int rowHandle)
        {
            var parts = new List<string>();
            for (var i = 0; i < _groupCount && i < SortInfo.Count; i++)
            {
                var column = SortInfo[i].Column;
                var value = column.DisplayFormat.GetDisplayText(GetRowCellValue(rowHandle, column));
                try
                {
                    // The [#image] mark is removed, so group rows show no image; in DevExpress it
                    // marks where the group row's image is drawn.
                    parts.Add(string.Format(GroupFormat.Replace("[#image]", string.Empty), column.Caption, value, string.Empty).Trim());
                }
                catch (FormatException)
                {
                    parts.Add(value);
                }
            }
            return string.Join(" / ", parts);
        }

        private void RequestLayout()
        {
            if (_grid == null || IsInitializing)
                return;
            if (!_grid.IsHandleCreated)
                DoLayout();
            else if (!_layoutPosted)
            {
                _layoutPosted = true;
                _grid.BeginInvoke((Action)DoLayout);
            }
        }

        private void DoLayout()
        {
            _layoutPosted = false;
            if (_grid.IsDisposed)
                return;
            _syncing++;
            try
            {
                if (_grid.IsCurrentCellInEditMode)
                    _grid.EndEdit();
                if (_columnsDirty)
                    BuildColumns();
                if (_rowsDirty)
                {
                    _grid.RowCount = 0;
                    _grid.RowCount = _shown.Count > 0 ? _display.Count : 0;
                }
                _columnsDirty = _rowsDirty = false;
                OnRowChanged(FocusedRowHandle);
                foreach (DataGridViewColumn column in _grid.Columns)
                    column.HeaderCell.SortGlyphDirection = SortGlyph(_shown[column.Index]);
            }
            finally
            {
                _syncing--;
            }
            _grid.Invalidate();
            RequestSync(false);
        }

        private void BuildColumns()
        {
            _grid.Columns.Clear();
            _shown.Clear();
            var visible = new List<GridColumn>();
            foreach (var column in Columns)
            {
                if (column.Visible && !IsGroupColumn(column))
                    visible.Add(column);
            }
            visible.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : Columns.IndexOf(a).CompareTo(Columns.IndexOf(b)));
            foreach (var column in visible)
            {
                var check = column.ColumnEdit as RepositoryItemCheckEdit;
                DataGridViewColumn shown = check == null ? new DataGridViewTextBoxColumn()
                    : check.CheckStyle == CheckStyles.UserDefined ? new DataGridViewImageColumn() : (DataGridViewColumn)new DataGridViewCheckBoxColumn();
                shown.HeaderText = column.DisplayCaption;
                shown.ReadOnly = check != null;
                shown.SortMode = DataGridViewColumnSortMode.Programmatic;
                shown.MinimumWidth = Math.Max(2, column.MinWidth);
                shown.Width = Math.Max(shown.MinimumWidth, column.Width);
                shown.AutoSizeMode = column.OptionsColumn.FixedWidth ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.Fill;
                shown.FillWeight = Math.Max(1, Math.Min(60000, column.Width));
                shown.Resizable = column.OptionsColumn.AllowSize && !column.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                shown.DefaultCellStyle.Alignment = Alignment(column.AppearanceCell.TextOptions.HAlignment, check != null);
                shown.HeaderCell.Style.Alignment = Alignment(column.AppearanceHeader.TextOptions.HAlignment, false);
                _grid.Columns.Add(shown);
                _shown.Add(column);
            }
            // Of the view options only ShowIndicator and EnableAppearanceEvenRow reach the
            // DataGridView; no group panel, filter panel, column moving, quick hiding or header
            // hints are offered, and the focused cell gets no special appearance, whatever
            // ShowGroupPanel, AllowColumnMoving and the other options say, unlike DevExpress,
            // where these are on by default.
            _grid.RowHeadersVisible = OptionsView.ShowIndicator;
            _grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceEvenRow ? Appearance.EvenRow.BackColor : Color.Empty;
            _rowsDirty = true;
        }

        private static DataGridViewContentAlignment Alignment(HorzAlignment alignment, bool centreByDefault)
        {
            switch (alignment)
            {
                case HorzAlignment.Far:
                    return DataGridViewContentAlignment.MiddleRight;
                case HorzAlignment.Center:
                    return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Near:
                    return DataGridViewContentAlignment.MiddleLeft;
                default:
                    return centreByDefault ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
            }
        }

        private SortOrder SortGlyph(GridColumn column)
        {
            foreach (var sort in SortInfo)
            {
                if (sort.Column == column)
                    return sort.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : sort.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.None;
            }
            return SortOrder.None;
        }

        private void RequestSync(bool edit)
        {
            _editPending |= edit;
            if (_grid == null || _syncPosted || !_grid.IsHandleCreated)
                return;
            _syncPosted = true;
            _grid.BeginInvoke((Action)DoSync);
        }

        /// <summary>Moves the DataGridView's current cell to the focused cell, and opens its editor when asked.</summary>
        private void DoSync()
        {
            _syncPosted = false;
            var row = _display.IndexOf(FocusedRowHandle);
            var column = Math.Max(0, _shown.IndexOf(FocusedColumn));
            if (_grid.IsDisposed || row < 0 || row >= _grid.RowCount || column >= _grid.ColumnCount)
            {
                _editPending = false;
                return;
            }
            if (_grid.CurrentCellAddress != new Point(column, row))
            {
                _syncing++;
                try
                {
                    _grid.CurrentCell = _grid[column, row];
                }
                catch (InvalidOperationException)
                {
                }
                finally
                {
                    _syncing--;
                }
            }
            if (_editPending && !_grid.IsCurrentCellInEditMode && _grid.CurrentCellAddress == new Point(column, row))
                _grid.BeginEdit(true);
            _editPending = false;
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing > 0 || _grid.CurrentCell == null)
                return;
            var column = ColumnAt(_grid.CurrentCell.ColumnIndex);
            SetFocusedCell(HandleAt(_grid.CurrentCell.RowIndex), column != null && column.OptionsColumn.AllowFocus ? column : FocusedColumn);
            RequestSync(false);
        }

        private bool HandleTab(bool forward)
        {
            var count = _shown.Count;
            var position = Math.Max(0, _display.IndexOf(FocusedRowHandle)) * count + Math.Max(0, _shown.IndexOf(FocusedColumn));
            while (count > 0)
            {
                position += forward ? 1 : -1;
                if (position < 0 || position >= _display.Count * count)
                    break;
                var handle = _display[position / count];
                var column = _shown[position % count];
                if (handle >= 0 && column.OptionsColumn.TabStop && column.OptionsColumn.AllowFocus)
                {
                    _grid.EndEdit();
                    SetFocusedCell(handle, column);
                    RequestSync(false);
                    return true;
                }
            }
            if (OptionsBehavior.FocusLeaveOnTab)
            {
                _grid.EndEdit();
                GridControl.Parent?.SelectNextControl(GridControl, forward, true, true, true);
            }
            return true;
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var handle = HandleAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (column == null || handle != FocusedRowHandle || column != FocusedColumn || column.ColumnEdit is RepositoryItemCheckEdit || !CanEdit(handle, column) || !RaiseShowingEditor())
            {
                e.Cancel = true;
                return;
            }
            _editRow = e.RowIndex;
            _editColumn = e.ColumnIndex;
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var box = e.Control as TextBox;
            var edit = FocusedColumn?.ColumnEdit as RepositoryItemTextEdit;
            if (box != null)
                box.MaxLength = edit != null && edit.MaxLength > 0 ? edit.MaxLength : 32767;
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var handle = HandleAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (handle < 0 || column == null)
                return;
            var value = GetRowCellValue(handle, column);
            var check = column.ColumnEdit as RepositoryItemCheckEdit;
            if (check != null)
                e.Value = check.CheckStyle != CheckStyles.UserDefined ? Equals(value, true) : Equals(value, true) && check.PictureChecked != null ? check.PictureChecked : NoPicture;
            else if (e.RowIndex == _editRow && e.ColumnIndex == _editColumn)
                e.Value = Convert.ToString(value, CultureInfo.CurrentCulture);
            else
                e.Value = column.DisplayFormat.GetDisplayText(value);
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var handle = HandleAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (handle < 0 || column == null || column.ColumnEdit is RepositoryItemCheckEdit)
                return;
            var value = e.Value;
            var calc = column.ColumnEdit as RepositoryItemCalcEdit;
            decimal number;
            if (calc != null && decimal.TryParse(Convert.ToString(value), NumberStyles.Currency, CultureInfo.CurrentCulture, out number))
                value = Math.Round(number, calc.Precision);
            // EditValueChanging is raised once, when the edited text is committed, and a false
            // result keeps the old value; DevExpress editors raise it each time the editor's value
            // changes during editing.
            if (Convert.ToString(value, CultureInfo.CurrentCulture) != Convert.ToString(GetRowCellValue(handle, column), CultureInfo.CurrentCulture)
                && column.ColumnEdit?.RaiseEditValueChanging(this, value) != false)
                SetRowCellValue(handle, column, value);
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var handle = HandleAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (handle < 0 || column == null || CustomDrawCell == null)
                return;
            // The event comes from cell formatting, and only BackColor and Font of the appearance
            // are applied, so ForeColor is dropped and a handler cannot draw the cell itself; in
            // DevExpress, CustomDrawCell is a drawing event whose handler may paint the cell and
            // mark it handled.
            var appearance = new AppearanceObject();
            var args = new RowCellCustomDrawEventArgs(handle, column, appearance, e.Value as string);
            CustomDrawCell(this, args);
            if (e.Value is string)
                e.Value = args.DisplayText;
            if (!appearance.BackColor.IsEmpty)
                e.CellStyle.BackColor = appearance.BackColor;
            if (appearance.Font != null)
                e.CellStyle.Font = appearance.Font;
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || HandleAt(e.RowIndex) >= 0)
                return;
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, e.CellBounds);
            e.Graphics.DrawLine(SystemPens.ControlDark, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
            e.Handled = true;
        }

        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var handle = HandleAt(e.RowIndex);
            if (handle >= 0 || -handle - 1 >= _groupTexts.Count)
                return;
            if (_groupFont == null || _groupFont.FontFamily != _grid.Font.FontFamily || _groupFont.Size != _grid.Font.Size)
                _groupFont = new Font(_grid.Font, FontStyle.Bold);
            var left = _grid.RowHeadersVisible ? _grid.RowHeadersWidth : 0;
            var bounds = new Rectangle(e.RowBounds.Left + left + 4, e.RowBounds.Top, e.RowBounds.Width - left - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, _groupTexts[-handle - 1], _groupFont, bounds, SystemColors.ControlText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var handle = HandleAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (e.Button != MouseButtons.Left || handle < 0 || column == null || handle != FocusedRowHandle)
                return;
            var check = column.ColumnEdit as RepositoryItemCheckEdit;
            if (check != null)
            {
                if (!column.OptionsColumn.AllowEdit || !RaiseShowingEditor())
                    return;
                ToggleCheck(handle, column);
                check.RaiseClick(this);
            }
            else if (column == FocusedColumn && CanEdit(handle, column))
            {
                RequestSync(true);
            }
        }

        private void ToggleCheck(int handle, GridColumn column)
        {
            if (CanEdit(handle, column))
                SetRowCellValue(handle, column, !Equals(GetRowCellValue(handle, column), true));
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            RaiseKeyDown(e);
            var column = FocusedColumn;
            if (e.Handled || e.KeyCode != Keys.Space || !(column?.ColumnEdit is RepositoryItemCheckEdit) || !column.OptionsColumn.AllowEdit)
                return;
            if (CanEdit(FocusedRowHandle, column) && RaiseShowingEditor())
                ToggleCheck(FocusedRowHandle, column);
            e.Handled = true;
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var column = ColumnAt(e.ColumnIndex);
            // Shift and Ctrl are not looked at, so a click always replaces the sort on the
            // non-group columns; in DevExpress, Shift+click adds the column to the existing sort
            // and Ctrl+click clears that column's sort.
            if (column == null || e.Button != MouseButtons.Left || !OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False)
                return;
            var order = SortGlyph(column) == SortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            var sorts = new List<GridColumnSortInfo>();
            for (var i = 0; i < _groupCount && i < SortInfo.Count; i++)
                sorts.Add(SortInfo[i]);
            sorts.Add(new GridColumnSortInfo(column, order));
            SortInfo.Clear();
            SortInfo.AddRange(sorts);
        }
    }
}
