// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A group of radio buttons, one per Properties.Items entry: EditValue is the value of the selected
    /// item. Items are laid out in as many rows as the height allows, then in columns.
    /// </summary>
    public class RadioGroup : BaseEdit
    {
        private const int RowHeight = 18;
        private int _selectedIndex = -1;
        private bool _showingIndex;

        public event EventHandler SelectedIndexChanged;

        public new RepositoryItemRadioGroup Properties
        {
            get { return (RepositoryItemRadioGroup)base.Properties; }
        }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemRadioGroup();
        }

        protected override Control CreateInnerControl()
        {
            var panel = new Panel { BackColor = Color.Transparent };
            panel.Resize += (s, e) => LayoutButtons();
            return panel;
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            var changed = UpdateIndex();
            base.OnEditValueChanged(e);
            if (changed)
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private bool UpdateIndex()
        {
            var index = -1;
            for (var i = 0; i < Properties.Items.Count && index < 0; i++)
            {
                if (Equals(Properties.Items[i].Value, EditValue))
                    index = i;
            }
            var changed = index != _selectedIndex;
            _selectedIndex = index;
            ShowValue();
            return changed;
        }

        protected override void ShowValue()
        {
            _showingIndex = true;
            for (var i = 0; i < InnerControl.Controls.Count; i++)
                ((RadioButton)InnerControl.Controls[i]).Checked = i == _selectedIndex;
            _showingIndex = false;
        }

        internal protected override void ApplyProperties()
        {
            InnerControl.Controls.Clear();
            for (var i = 0; i < Properties.Items.Count; i++)
            {
                var index = i;
                var button = new RadioButton { Text = Properties.Items[i].Description, BackColor = Color.Transparent, AutoSize = true };
                button.CheckedChanged += (s, e) =>
                {
                    if (!_showingIndex && button.Checked)
                        SelectedIndex = index;
                };
                InnerControl.Controls.Add(button);
            }
            LayoutButtons();
            UpdateIndex();
        }

        private void LayoutButtons()
        {
            var count = InnerControl.Controls.Count;
            if (count == 0)
                return;
            // Rows come from the height here (18 pixels each: 5 items in a 40-pixel panel give 2
            // rows and 3 columns), whereas DevExpress takes the column count from
            // Properties.Columns.
            var rows = Math.Max(1, Math.Min(count, InnerControl.Height / RowHeight));
            var columns = (count + rows - 1) / rows;
            var width = InnerControl.Width / columns;
            var height = InnerControl.Height / rows;
            for (var i = 0; i < count; i++)
                InnerControl.Controls[i].Bounds = new Rectangle(i / rows * width, i % rows * height, width, height);
        }
    }
}
