/*
 * A multi-line editor bound both ways on its Text through a ControlBinding. Each change of the
 * edit value is passed to Write, and after validation the text is read back from the source, so
 * the editor shows what the bound property kept. Source values become text through
 * Convert.ToString.
 */
using System;
using DevExpress.XtraEditors;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    public class ExtMemoEdit : MemoEdit, IBindableControl
    {
        private readonly ControlBinding _binding;

        public ExtMemoEdit()
        {
            _binding = new ControlBinding(this, () => Text, value => Text = Convert.ToString(value));
            EditValueChanged += (s, e) => _binding.Write();
            Validated += (s, e) => _binding.Read();
        }

        public string BindingControlSource { get; set; }

        public string BlinkyMessage => _binding.BlinkyMessage;

        public bool BindToDataSource(object dataSource) => _binding.Bind(dataSource, BindingControlSource);

        public void SetBlinkyMessage(string message, Severity severity = Severity.Error) => _binding.SetBlinky(message, severity);

        public void ClearBlinky() => _binding.ClearBlinky();
    }
}
