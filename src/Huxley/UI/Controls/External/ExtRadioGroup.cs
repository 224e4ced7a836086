using System;
using DevExpress.XtraEditors;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    /// <summary>
    /// A radio group bound both ways to a data property holding the index of the selected item.
    /// Changes of SelectedIndex are passed to Write, and a source value is converted to an index
    /// and checked against the item count.
    /// </summary>
    public class ExtRadioGroup : RadioGroup, IBindableControl
    {
        private readonly ControlBinding _binding;

        public ExtRadioGroup()
        {
            _binding = new ControlBinding(this, () => SelectedIndex, value => SelectedIndex = SelectableIndex(value));
            SelectedIndexChanged += (s, e) => _binding.Write();
        }

        public string BindingControlSource { get; set; }

        public string BlinkyMessage => _binding.BlinkyMessage;

        public bool BindToDataSource(object dataSource) => _binding.Bind(dataSource, BindingControlSource);

        public void SetBlinkyMessage(string message, Severity severity = Severity.Error) => _binding.SetBlinky(message, severity);

        public void ClearBlinky() => _binding.ClearBlinky();

        private int SelectableIndex(object value)
        {
            // Null, or an index outside 0 to Count - 1, clears the selection; for example, 5 with
            // three items gives -1.
            var index = value == null ? -1 : Convert.ToInt32(value);
            return index >= 0 && index < Properties.Items.Count ? index : -1;
        }
    }
}
