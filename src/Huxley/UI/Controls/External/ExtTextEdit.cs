/*
 * A single-line text editor bound both ways on Text through a ControlBinding. Each change of the
 * edit value is passed to Write, and when validation completes the text is read back from the
 * source, so the editor shows what the property kept. The prefill, fore colour, auto-formatting
 * and hover-help properties are only stored here, for other code to use.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    public class ExtTextEdit : TextEdit, IBindableControl
    {
        private readonly ControlBinding _binding;

        public ExtTextEdit()
        {
            _binding = new ControlBinding(this, () => Text, value => Text = Convert.ToString(value));
            EditValueChanged += (s, e) => _binding.Write();
            Validated += (s, e) => _binding.Read();
        }

        public string BindingControlSource { get; set; }

        public string HoverHelpControlTag { get; set; }

        public bool IsPreFilled { get; set; }

        public Color NonPreFillForeColor { get; set; }

        public bool SuppressAutoFormatting { get; set; }

        public string BlinkyMessage => _binding.BlinkyMessage;

        public bool BindToDataSource(object dataSource) => _binding.Bind(dataSource, BindingControlSource);

        public void SetBlinkyMessage(string message, Severity severity = Severity.Error) => _binding.SetBlinky(message, severity);

        public void ClearBlinky() => _binding.ClearBlinky();
    }
}
