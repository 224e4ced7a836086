/*
 * A numeric spin editor bound both ways on its decimal Value. Each change of the edit value is
 * passed to Write, and source values are converted with Convert.ToDecimal. ValueSafe simply passes
 * through to Value.
 */
using System;
using DevExpress.XtraEditors;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    public class ExtSpinEdit : SpinEdit, IBindableControl
    {
        private readonly ControlBinding _binding;

        public ExtSpinEdit()
        {
            // For example, a source int 7 shows as 7m, and null shows as 0 instead of an empty
            // editor.
            _binding = new ControlBinding(this, () => Value, value => Value = value == null ? 0m : Convert.ToDecimal(value));
            EditValueChanged += (s, e) => _binding.Write();
        }

        public string BindingControlSource { get; set; }

        public decimal ValueSafe
        {
            get { return Value; }
            set { Value = value; }
        }

        public string BlinkyMessage => _binding.BlinkyMessage;

        public bool BindToDataSource(object dataSource) => _binding.Bind(dataSource, BindingControlSource);

        public void SetBlinkyMessage(string message, Severity severity = Severity.Error) => _binding.SetBlinky(message, severity);

        public void ClearBlinky() => _binding.ClearBlinky();
    }
}
