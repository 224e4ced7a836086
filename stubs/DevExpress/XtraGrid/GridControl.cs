// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// The grid control: it holds the DataSource and shows it through its MainView on a DataGridView.
    /// The DataGridView's mouse moves, mouse leaving and key releases are raised as the GridControl's own.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        private object _dataSource;
        private BaseView _mainView;
        private ToolTipController _toolTipController;

        public GridControl()
        {
            Host = new GridHost();
            Host.MouseMove += (s, e) => OnMouseMove(e);
            Host.MouseLeave += (s, e) => OnMouseLeave(e);
            Host.KeyUp += (s, e) => OnKeyUp(e);
            Controls.Add(Host);
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                _mainView?.OnDataSourceChanged();
            }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                if (_mainView == value)
                    return;
                _mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    value.OnDataSourceChanged();
                }
            }
        }

        public ViewCollection ViewCollection { get; } = new ViewCollection();

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public EditorsRepositoryBase ExternalRepository { get; set; }

        public ToolTipController ToolTipController
        {
            get { return _toolTipController; }
            set
            {
                _toolTipController = value;
                value?.Attach(this);
            }
        }

        internal GridHost Host { get; }

        /// <summary>Reads the rows of the DataSource again.</summary>
        public void RefreshDataSource()
        {
            _mainView?.RefreshData();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
