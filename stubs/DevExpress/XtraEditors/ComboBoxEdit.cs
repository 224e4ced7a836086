// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A combo box editor showing Properties.Items: EditValue is the selected item (or the typed text).</summary>
    public class ComboBoxEdit : TextEdit
    {
        private int _lastIndex = -1;

        public event EventHandler SelectedIndexChanged;

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        protected override Control CreateInnerControl()
        {
            var combo = new ComboBox();
            combo.SelectedIndexChanged += (s, e) => TakeValue(combo.SelectedIndex >= 0 ? combo.SelectedItem : null);
            combo.TextUpdate += (s, e) => TakeValue(combo.Text);
            return combo;
        }

        protected override void ShowValue()
        {
            var combo = (ComboBox)InnerControl;
            combo.SelectedIndex = SelectedIndex;
            if (combo.SelectedIndex < 0 && combo.DropDownStyle != ComboBoxStyle.DropDownList)
                combo.Text = Convert.ToString(EditValue);
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            if (SelectedIndex == _lastIndex)
                return;
            _lastIndex = SelectedIndex;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        internal protected override void ApplyProperties()
        {
            var combo = (ComboBox)InnerControl;
            // Only DisableTextEditor blocks typing in this stub; HideTextEditor still gives an
            // editable box, though DevExpress hides the text editor.
            combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            combo.BeginUpdate();
            combo.Items.Clear();
            foreach (var item in Properties.Items)
                combo.Items.Add(item);
            combo.EndUpdate();
            ShowValue();
        }
    }
}
