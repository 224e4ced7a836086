/*
 * A check box whose Checked state is bound both ways to a data-object property through a
 * ControlBinding. Each change of Checked is handed to the binding's Write, and a value coming from
 * the source becomes Checked.
 */
using DevExpress.XtraEditors;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    public class ExtCheckEdit : CheckEdit, IBindableControl
    {
        private readonly ControlBinding _binding;

        public ExtCheckEdit()
        {
            // A null or non-bool value from the source shows as unchecked; for example, null gives
            // false.
            _binding = new ControlBinding(this, () => Checked, value => Checked = value as bool? ?? false);
            CheckedChanged += (s, e) => _binding.Write();
        }

        public string BindingControlSource { get; set; }

        public string HoverHelpControlTag { get; set; }

        public bool NotChecked { get; set; }

        public string BlinkyMessage => _binding.BlinkyMessage;

        public bool BindToDataSource(object dataSource) => _binding.Bind(dataSource, BindingControlSource);

        public void SetBlinkyMessage(string message, Severity severity = Severity.Error) => _binding.SetBlinky(message, severity);

        public void ClearBlinky() => _binding.ClearBlinky();
    }
}
