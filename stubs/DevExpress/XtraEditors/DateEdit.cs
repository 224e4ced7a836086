// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A date editor: a text box taking a typed date (empty text is no date) and a button that drops
    /// down a calendar. EditValue is a DateTime or null.
    /// </summary>
    public class DateEdit : TextEdit
    {
        public DateEdit()
        {
            var button = new Button { Dock = DockStyle.Right, Width = 18, TabStop = false };
            button.Paint += (s, e) => ControlPaint.DrawComboButton(e.Graphics, button.ClientRectangle, ButtonState.Normal);
            button.Click += (s, e) => DropDownCalendar();
            Controls.Add(button);
            InnerControl.Validated += (s, e) => ShowValue();
        }

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        public override string Text
        {
            get { return InnerControl.Text; }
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

        protected override void ShowValue()
        {
            InnerControl.Text = EditValue is DateTime ? ((DateTime)EditValue).ToShortDateString() : string.Empty;
        }

        protected override void TakeText(string text)
        {
            DateTime date;
            if (text.Trim().Length == 0)
                TakeValue(null);
            else if (DateTime.TryParse(text, out date))
                TakeValue(date.Date);
        }

        private void DropDownCalendar()
        {
            // The drop-down is a plain WinForms MonthCalendar with no Today or Clear buttons,
            // unlike the DevExpress calendar, so a date can be cleared here only by emptying the
            // text.
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime)
                calendar.SetDate((DateTime)EditValue);
            var dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(calendar) { Padding = Padding.Empty });
            calendar.DateSelected += (s, e) =>
            {
                EditValue = e.Start.Date;
                dropDown.Close();
            };
            dropDown.Closed += (s, e) => dropDown.Dispose();
            dropDown.Show(this, new Point(0, Height));
        }
    }
}
