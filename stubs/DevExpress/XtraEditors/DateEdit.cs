// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A date editor on a DateTimePicker whose check box stands for "has a date": EditValue is a DateTime or null.</summary>
    public class DateEdit : TextEdit
    {
        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return EditValue is DateTime ? ((DateTime)EditValue).ToShortDateString() : string.Empty; }
            set
            {
                DateTime date;
                EditValue = DateTime.TryParse(value, out date) ? (object)date : null;
            }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        protected override Control CreateInnerControl()
        {
            var picker = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
            picker.ValueChanged += (s, e) => TakeValue(picker.Checked ? (object)picker.Value.Date : null);
            return picker;
        }

        protected override void ShowValue()
        {
            var picker = (DateTimePicker)InnerControl;
            var value = EditValue as DateTime?;
            if (value.HasValue && value.Value >= picker.MinDate && value.Value <= picker.MaxDate)
            {
                picker.Value = value.Value;
                picker.Checked = true;
            }
            else
            {
                picker.Checked = false;
            }
        }
    }
}
