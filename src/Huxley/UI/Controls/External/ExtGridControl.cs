using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    /// <summary>A grid whose DataSource can be bound (BindingControlSource) and whose focused row is the selected item.</summary>
    public class ExtGridControl : GridControl, IBindableControl
    {
        private readonly ControlBinding _binding;

        public ExtGridControl()
        {
            _binding = new ControlBinding(this, () => DataSource, value => DataSource = value);
        }

        public string BindingControlSource { get; set; }

        public string BlinkyMessage => _binding.BlinkyMessage;

        public bool BindToDataSource(object dataSource) => _binding.Bind(dataSource, BindingControlSource);

        public void SetBlinkyMessage(string message, Severity severity = Severity.Error) => _binding.SetBlinky(message, severity);

        public void ClearBlinky() => _binding.ClearBlinky();

        /// <summary>The focused row when it is a <typeparamref name="T"/>, else null.</summary>
        public T GetSelectedItem<T>()
        {
            var row = (MainView as ColumnView)?.GetFocusedRow();
            return row is T ? (T)row : default(T);
        }

        /// <summary>Focuses the row showing <paramref name="item"/> and scrolls to it.</summary>
        public void SetSelectedItem(object item)
        {
            var view = MainView as ColumnView;
            for (var handle = 0; view != null && handle < view.RowCount; handle++)
            {
                if (Equals(view.GetRow(handle), item))
                {
                    view.FocusedRowHandle = handle;
                    view.MakeRowVisible(handle, false);
                    return;
                }
            }
        }
    }
}
