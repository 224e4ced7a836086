// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A check box editor: EditValue is a bool, the caption comes from Properties.Caption.</summary>
    public class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            EditValue = false;
        }

        public event EventHandler CheckedChanged;

        public event EventHandler CheckStateChanged;

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        public bool Checked
        {
            // In this stub Checked is true only when EditValue is the boolean true, so values such
            // as 1 or "True" read as unchecked. DevExpress instead compares EditValue with
            // Properties.ValueChecked, which defaults to true.
            get { return Equals(EditValue, true); }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        protected override Control CreateInnerControl()
        {
            var box = new CheckBox();
            box.CheckedChanged += (s, e) => TakeValue(box.Checked);
            return box;
        }

        protected override void ShowValue()
        {
            ((CheckBox)InnerControl).Checked = Checked;
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }

        internal protected override void ApplyProperties()
        {
            InnerControl.Text = Properties.Caption;
            if (Properties.AutoWidth)
                Width = CaptionWidth;
        }

        /// <summary>The caption's width plus the box (Mono's CheckBox gives no text-based PreferredSize unless AutoSize).</summary>
        private int CaptionWidth
        {
            get { return TextRenderer.MeasureText(Properties.Caption, InnerControl.Font).Width + 20; }
        }

        /// <summary>With Properties.AutoWidth the width follows the caption.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (Properties != null && Properties.AutoWidth && InnerControl != null)
                width = CaptionWidth;
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }
}
