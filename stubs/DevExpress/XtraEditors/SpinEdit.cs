// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A number editor on a NumericUpDown: EditValue and Value are decimals kept within MinValue and MaxValue.</summary>
    public class SpinEdit : TextEdit
    {
        public new RepositoryItemSpinEdit Properties
        {
            get { return (RepositoryItemSpinEdit)base.Properties; }
        }

        public decimal Value
        {
            get { return EditValue == null ? 0m : Convert.ToDecimal(EditValue); }
            set { EditValue = value; }
        }

        /// <summary>A decimal kept within the limits, or null.</summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                var spin = (NumericUpDown)InnerControl;
                base.EditValue = value == null ? null : (object)Math.Min(spin.Maximum, Math.Max(spin.Minimum, Convert.ToDecimal(value)));
            }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        protected override Control CreateInnerControl()
        {
            var spin = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
            // Each change is taken at once, and Properties.EditValueChangedFiringMode is not read
            // here, whereas DevExpress's Buffered mode delays EditValueChanged.
            spin.ValueChanged += (s, e) => TakeValue(spin.Value);
            return spin;
        }

        protected override void ShowValue()
        {
            ((NumericUpDown)InnerControl).Value = Value;
        }

        internal protected override void ApplyProperties()
        {
            var spin = (NumericUpDown)InnerControl;
            var limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
            spin.Minimum = limited ? Properties.MinValue : decimal.MinValue;
            spin.Maximum = limited ? Properties.MaxValue : decimal.MaxValue;
            if (EditValue != null)
                EditValue = EditValue;
        }
    }
}
