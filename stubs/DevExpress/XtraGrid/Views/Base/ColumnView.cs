// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// The rows of the grid's DataSource in sort order, read and written by column FieldName. A row
    /// handle is the position of a data row in that order; the focused row is validated (ValidateRow)
    /// before focus leaves it when one of its cells was changed.
    /// </summary>
    public abstract class ColumnView : BaseView
    {
        internal const int InvalidRowHandle = int.MinValue;

        private readonly List<object> _source = new List<object>();
        private readonly List<object> _rows = new List<object>();
        private readonly Dictionary<Tuple<object, GridColumn>, string> _errors = new Dictionary<Tuple<object, GridColumn>, string>();
        private IBindingList _boundList;
        private int _focusedRowHandle = InvalidRowHandle;
        private GridColumn _focusedColumn;
        private bool _rowModified;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            Columns.Changed += (s, e) => OnColumnsChanged();
            SortInfo.Changed += (s, e) =>
            {
                if (!IsInitializing)
                    RefreshData();
            };
        }

        public event CellValueChangedEventHandler CellValueChanged;

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event FocusedColumnChangedEventHandler FocusedColumnChanged;

        public event ValidateRowEventHandler ValidateRow;

        public event InvalidRowExceptionEventHandler InvalidRowException;

        public event CancelEventHandler ShowingEditor;

        public event CustomColumnSortEventHandler CustomColumnSort;

        public GridColumnCollection Columns { get; }

        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();

        /// <summary>Number of data rows; their handles run from 0 to RowCount - 1.</summary>
        public int RowCount
        {
            get { return _rows.Count; }
        }

        public int FocusedRowHandle
        {
            get { return _focusedRowHandle; }
            set { SetFocusedRow(value); }
        }

        public GridColumn FocusedColumn
        {
            get { return _focusedColumn; }
            set { SetFocusedColumn(value); }
        }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _rows.Count ? _rows[rowHandle] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(_focusedRowHandle);
        }

        /// <summary>The handle of the row at the given position of the DataSource.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            if (dataSourceIndex < 0 || dataSourceIndex >= _source.Count)
                return InvalidRowHandle;
            var index = _rows.FindIndex(r => ReferenceEquals(r, _source[dataSourceIndex]));
            return index >= 0 ? index : InvalidRowHandle;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            // A group row's negative handle finds no row here, so this gives null even for the
            // grouping column; DevExpress returns the group value when asked for a group row's
            // cell in its grouping column.
            return column == null ? null : ReadField(GetRow(rowHandle), column.FieldName);
        }

        /// <summary>Writes the value into the row's property (converted to its type) and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (column == null || !WriteField(row, column.FieldName, value))
                return;
            _rowModified = true;
            OnRowChanged(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(column));
        }

        /// <summary>Sets (or, with an empty text, clears) the error shown in the focused row's cell of the column.</summary>
        public void SetColumnError(GridColumn column, string errorText)
        {
            var row = GetFocusedRow();
            if (row == null)
                return;
            // With a null column the error is stored under a key that no cell ever shows;
            // DevExpress treats a null column as an error for the whole row.
            var key = Tuple.Create(row, column);
            if (string.IsNullOrEmpty(errorText))
                _errors.Remove(key);
            else
                _errors[key] = errorText;
            OnRowChanged(_focusedRowHandle);
        }

        public virtual void ShowEditor()
        {
        }

        public virtual void MakeRowVisible(int rowHandle, bool invalidate)
        {
        }

        public override void RefreshData()
        {
            LoadRows();
            FixFocus(false);
        }

        internal override void OnDataSourceChanged()
        {
            if (_boundList != null)
                _boundList.ListChanged -= OnListChanged;
            _boundList = GridControl?.DataSource as IBindingList;
            if (_boundList != null)
                _boundList.ListChanged += OnListChanged;
            _rowModified = false;
            LoadRows();
            FixFocus(true);
        }

        protected override void OnEndInit()
        {
            OnColumnsChanged();
            RefreshData();
        }

        internal virtual void OnColumnsChanged()
        {
        }

        /// <summary>Called after the rows were read again.</summary>
        protected virtual void OnRowsLoaded()
        {
        }

        /// <summary>Called when the values or errors of a row changed.</summary>
        protected virtual void OnRowChanged(int rowHandle)
        {
        }

        /// <summary>Called when the focused row or column changed, or a change was refused.</summary>
        protected virtual void OnFocusChanged()
        {
        }

        protected virtual bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _rows.Count;
        }

        protected virtual int FirstRowHandle
        {
            get { return _rows.Count > 0 ? 0 : InvalidRowHandle; }
        }

        protected virtual void OnListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshData();
        }

        internal string GetColumnError(object row, GridColumn column)
        {
            string text;
            return row != null && _errors.TryGetValue(Tuple.Create(row, column), out text) ? text : string.Empty;
        }

        internal bool CanEdit(int rowHandle, GridColumn column)
        {
            return column != null && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly && CanWriteField(GetRow(rowHandle), column.FieldName);
        }

        /// <summary>Raises ShowingEditor; false when a handler cancels it.</summary>
        internal bool RaiseShowingEditor()
        {
            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            return !args.Cancel;
        }

        internal void SetFocusedCell(int rowHandle, GridColumn column)
        {
            var columnBefore = _focusedColumn;
            SetFocusedRow(rowHandle);
            if (_focusedRowHandle == rowHandle && _focusedColumn == columnBefore)
                SetFocusedColumn(column);
        }

        private void SetFocusedRow(int rowHandle)
        {
            if (rowHandle == _focusedRowHandle || !IsValidRowHandle(rowHandle))
                return;
            if (!ValidateFocusedRow())
            {
                OnFocusChanged();
                return;
            }
            var previous = _focusedRowHandle;
            _focusedRowHandle = rowHandle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, rowHandle));
            OnFocusChanged();
        }

        private void SetFocusedColumn(GridColumn column)
        {
            if (column == _focusedColumn)
                return;
            _focusedColumn = column;
            FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(column));
            OnFocusChanged();
        }

        private void FixFocus(bool reset)
        {
            var previous = _focusedRowHandle;
            if (reset || !IsValidRowHandle(previous))
            {
                _focusedRowHandle = previous >= 0 && !reset && _rows.Count > 0 ? _rows.Count - 1 : FirstRowHandle;
                _rowModified = false;
            }
            if (_focusedColumn == null || !Columns.Contains(_focusedColumn))
                _focusedColumn = DefaultFocusedColumn();
            if (previous != _focusedRowHandle || reset && _focusedRowHandle != InvalidRowHandle)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, _focusedRowHandle));
            OnFocusChanged();
        }

        private GridColumn DefaultFocusedColumn()
        {
            GridColumn found = null;
            foreach (var column in Columns)
            {
                if (column.Visible && column.OptionsColumn.AllowFocus && (found == null || column.VisibleIndex < found.VisibleIndex))
                    found = column;
            }
            return found;
        }

        private bool ValidateFocusedRow()
        {
            var row = GetFocusedRow();
            if (!_rowModified || row == null)
                return true;
            var args = new ValidateRowEventArgs(_focusedRowHandle);
            ValidateRow?.Invoke(this, args);
            if (!args.Valid)
            {
                var error = new InvalidRowExceptionEventArgs(args.ErrorText);
                InvalidRowException?.Invoke(this, error);
                switch (error.ExceptionMode)
                {
                    case ExceptionMode.ThrowException:
                        throw new InvalidOperationException(error.ErrorText);
                    case ExceptionMode.DisplayError:
                        MessageBox.Show(error.ErrorText, error.WindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    case ExceptionMode.NoAction:
                        return false;
                }
            }
            _rowModified = false;
            return true;
        }

        private void LoadRows()
        {
            _source.Clear();
            var items = GridControl?.DataSource as IEnumerable;
            if (items != null)
            {
                foreach (var item in items)
                    _source.Add(item);
            }
            var order = new List<int>();
            for (var i = 0; i < _source.Count; i++)
                order.Add(i);
            order.Sort((a, b) =>
            {
                foreach (var sort in SortInfo)
                {
                    if (sort.Column == null || sort.SortOrder == ColumnSortOrder.None)
                        continue;
                    var result = CompareRows(sort.Column, _source[a], _source[b]);
                    if (result != 0)
                        return sort.SortOrder == ColumnSortOrder.Descending ? -result : result;
                }
                return a.CompareTo(b);
            });
            _rows.Clear();
            foreach (var index in order)
                _rows.Add(_source[index]);
            OnRowsLoaded();
        }

        private int CompareRows(GridColumn column, object row1, object row2)
        {
            var value1 = ReadField(row1, column.FieldName);
            var value2 = ReadField(row2, column.FieldName);
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                var args = new CustomColumnSortEventArgs(column, row1, row2);
                CustomColumnSort(this, args);
                if (args.Handled)
                    return args.Result;
            }
            return Comparer.Default.Compare(value1, value2);
        }

        internal static object ReadField(object row, string path)
        {
            foreach (var part in path.Split('.'))
            {
                var property = row == null ? null : TypeDescriptor.GetProperties(row).Find(part, false);
                if (property == null)
                    return null;
                row = property.GetValue(row);
            }
            return row;
        }

        private static PropertyDescriptor FindWritable(ref object row, string path)
        {
            var dot = path.LastIndexOf('.');
            if (dot > 0)
                row = ReadField(row, path.Substring(0, dot));
            var property = row == null ? null : TypeDescriptor.GetProperties(row).Find(path.Substring(dot + 1), false);
            return property == null || property.IsReadOnly ? null : property;
        }

        internal static bool CanWriteField(object row, string path)
        {
            return FindWritable(ref row, path) != null;
        }

        private static bool WriteField(object row, string path, object value)
        {
            var property = FindWritable(ref row, path);
            if (property == null)
                return false;
            try
            {
                value = ConvertTo(value, property.PropertyType);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
                return false;
            }
            property.SetValue(row, value);
            return true;
        }

        private static object ConvertTo(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            var text = value as string;
            if (value == null || text != null && text.Trim().Length == 0 && target != typeof(string))
                return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value))
                return value;
            if (text != null && target.IsEnum)
                return Enum.Parse(target, text, true);
            if (text != null && (target.IsPrimitive && target != typeof(bool) && target != typeof(char) || target == typeof(decimal)))
                value = decimal.Parse(text, NumberStyles.Currency, CultureInfo.CurrentCulture);
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }
    }
}
