/*
 * Turns a text combo into a list-bound picker. The items of DataSource are shown as strings of
 * their DisplayMember, and the selection is translated to and from the ValueMember of the matching
 * source item. SelectedValue and the combo's index both address SourceItems, which is
 * re-enumerated on each call, so the shown strings and the source list must stay in the same
 * order. Setting DataSource or DisplayMember refills the items and then reads the bound value
 * back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    /// <summary>
    /// A combo filled from a list (DataSource) showing each item's DisplayMember; its value
    /// (SelectedValue, the item's ValueMember) is what binds to the data object.
    /// </summary>
    public class ExtComboBox : ComboBoxEdit, IBindableControl
    {
        private readonly ControlBinding _binding;
        private object _dataSource;
        private string _displayMember;
        /// <summary>
        /// True only while FillItems rebuilds the items, so the index changes caused by the refill
        /// are not written to the data object.
        /// </summary>
        private bool _filling;

        public ExtComboBox()
        {
            _binding = new ControlBinding(this, () => SelectedValue, value => SelectedValue = value);
            SelectedIndexChanged += (s, e) =>
            {
                if (!_filling)
                {
                    _binding.Write();
                }
            };
        }

        public string BindingControlSource { get; set; }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                FillItems();
            }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set
            {
                _displayMember = value;
                FillItems();
            }
        }

        public string ValueMember { get; set; }

        public int DropDownWidth { get; set; }

        public bool FormattingEnabled { get; set; }

        public int SelectedIndexSafe
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public object SelectedValue
        {
            get
            {
                var items = SourceItems();
                // An index outside the source list, such as -1 for no selection, gives null.
                return SelectedIndex >= 0 && SelectedIndex < items.Count ? MemberValue(items[SelectedIndex], ValueMember) : null;
            }
            // No match gives FindIndex's -1, which clears the selection. Equals compares boxed
            // values by value, so a value of 3 finds an item whose member is 3.
            set { SelectedIndex = SourceItems().FindIndex(item => Equals(MemberValue(item, ValueMember), value)); }
        }

        public string BlinkyMessage => _binding.BlinkyMessage;

        public bool BindToDataSource(object dataSource) => _binding.Bind(dataSource, BindingControlSource);

        public void WriteValueToDataSource() => _binding.Write();

        public void SetBlinkyMessage(string message, Severity severity = Severity.Error) => _binding.SetBlinky(message, severity);

        public void ClearBlinky() => _binding.ClearBlinky();

        private List<object> SourceItems()
        {
            return (_dataSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
        }

        private static object MemberValue(object item, string member)
        {
            // An empty member name uses the item itself; an unknown property name gives null.
            return string.IsNullOrEmpty(member) ? item : item.GetType().GetProperty(member)?.GetValue(item, null);
        }

        /// <summary>Shows the source items; the selection then follows the bound value again.</summary>
        private void FillItems()
        {
            _filling = true;
            try
            {
                Properties.Items.Clear();
                Properties.Items.AddRange(SourceItems().Select(item => Convert.ToString(MemberValue(item, DisplayMember))));
            }
            finally
            {
                _filling = false;
            }
            // The read comes after the refill because clearing the items leaves no selection; this
            // restores the bound value into the new list.
            _binding.Read();
        }
    }
}
