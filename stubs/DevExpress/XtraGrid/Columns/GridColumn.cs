// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// A grid column bound by FieldName to a public property of the rows (a dotted path reads through
    /// nested objects). Visible columns are shown in VisibleIndex order; layout changes reach the view.
    /// </summary>
    public class GridColumn : Component
    {
        private string _caption = string.Empty;
        private string _fieldName = string.Empty;
        private bool _visible;
        private int _visibleIndex = -1;
        private int _width = 75;
        private RepositoryItem _columnEdit;

        public string Name { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; Changed(); }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value ?? string.Empty; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (!value)
                    _visibleIndex = -1;
                else if (_visibleIndex < 0)
                    _visibleIndex = int.MaxValue;
                Changed();
            }
        }

        /// <summary>Position among the visible columns; a negative index hides the column.</summary>
        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set
            {
                _visibleIndex = value;
                _visible = value >= 0;
                Changed();
            }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; Changed(); }
        }

        public int MinWidth { get; set; } = 20;

        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; Changed(); }
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public ColumnSortMode SortMode { get; set; }

        internal ColumnView View { get; set; }

        internal string DisplayCaption
        {
            get { return !OptionsColumn.ShowCaption ? string.Empty : _caption.Length > 0 ? _caption : _fieldName; }
        }

        private void Changed()
        {
            View?.OnColumnsChanged();
        }
    }
}
