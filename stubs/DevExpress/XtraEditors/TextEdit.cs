// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A single-line text editor on a TextBox. EditValue is the text; a RegEx mask limits what can be typed.</summary>
    public class TextEdit : BaseEdit
    {
        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        public override string Text
        {
            get { return InnerControl.Text; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        protected override Control CreateInnerControl()
        {
            var box = new TextBox();
            box.TextChanged += (s, e) =>
            {
                TakeText(box.Text);
                OnTextChanged(EventArgs.Empty);
            };
            box.KeyPress += OnInnerKeyPress;
            return box;
        }

        protected override void ShowValue()
        {
            InnerControl.Text = Convert.ToString(EditValue);
        }

        /// <summary>Takes the text the user typed as the value.</summary>
        protected virtual void TakeText(string text)
        {
            TakeValue(text);
        }

        internal protected override void ApplyProperties()
        {
            var box = InnerControl as TextBox;
            if (box != null)
                box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
        }

        private void OnInnerKeyPress(object sender, KeyPressEventArgs e)
        {
            var box = (TextBox)sender;
            // Only RegEx masks act here; DevExpress also enforces its other mask types.
            if (Properties.Mask.MaskType != MaskType.RegEx || char.IsControl(e.KeyChar))
                return;
            var text = box.Text.Substring(0, box.SelectionStart) + e.KeyChar + box.Text.Substring(box.SelectionStart + box.SelectionLength);
            // The text must match the whole expression after each key, so \d{3} refuses a first
            // digit; DevExpress accepts incomplete input.
            e.Handled = !Regex.IsMatch(text, "^(?:" + Properties.Mask.EditMask + ")$");
        }
    }
}
