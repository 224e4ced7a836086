/*
 * A date editor whose EditValue is bound both ways through a ControlBinding. Each change of the
 * edit value is handed to Write, and ReadValueFromDataSource lets callers pull the source's
 * current value back into the editor.
 */
using DevExpress.XtraEditors;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    public class ExtDateEdit : DateEdit, IBindableControl
    {
        private readonly ControlBinding _binding;

        public ExtDateEdit()
        {
            _binding = new ControlBinding(this, () => EditValue, value => EditValue = value);
            EditValueChanged += (s, e) => _binding.Write();
        }

        public string BindingControlSource { get; set; }

        public string BlinkyMessage => _binding.BlinkyMessage;

        public bool BindToDataSource(object dataSource) => _binding.Bind(dataSource, BindingControlSource);

        public void ReadValueFromDataSource() => _binding.Read();

        public void SetBlinkyMessage(string message, Severity severity = Severity.Error) => _binding.SetBlinky(message, severity);

        public void ClearBlinky() => _binding.ClearBlinky();
    }
}
