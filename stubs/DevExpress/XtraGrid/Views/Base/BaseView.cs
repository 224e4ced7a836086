// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a GridControl's data; it is a component, the GridControl is the control that shows it.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;
        private int _initCount;

        public event KeyEventHandler KeyDown;

        public event MouseEventHandler MouseDown;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                if (_gridControl == value)
                    return;
                _gridControl = value;
                if (value != null)
                    value.MainView = this;
                OnGridControlChanged();
            }
        }

        protected bool IsInitializing
        {
            get { return _initCount > 0; }
        }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (--_initCount == 0)
                OnEndInit();
        }

        /// <summary>Reads the rows of the grid's DataSource again and redraws them.</summary>
        public abstract void RefreshData();

        internal abstract void OnDataSourceChanged();

        protected abstract void OnGridControlChanged();

        protected abstract void OnEndInit();

        protected void RaiseKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }

        protected void RaiseMouseDown(MouseEventArgs e)
        {
            MouseDown?.Invoke(this, e);
        }
    }
}
