// Stand-in for DevExpress XtraEditors repository items: written on plain WinForms controls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor, shared by a standalone editor (its Properties) or by a grid column (its ColumnEdit).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int _initCount;

        public event EventHandler Click;

        public event KeyEventHandler KeyUp;

        public event ChangingEventHandler EditValueChanging;

        public string Name { get; set; }

        public bool AutoHeight { get; set; } = true;

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public BorderStyles BorderStyle { get; set; }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public FormatInfo EditFormat { get; } = new FormatInfo();

        internal BaseEdit OwnerEdit { get; set; }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            _initCount--;
            OnPropertiesChanged();
        }

        protected void OnPropertiesChanged()
        {
            if (_initCount == 0)
                OwnerEdit?.RefreshProperties();
        }

        internal void RaiseClick(object sender)
        {
            Click?.Invoke(sender, EventArgs.Empty);
        }

        internal void RaiseKeyUp(object sender, KeyEventArgs e)
        {
            KeyUp?.Invoke(sender, e);
        }

        /// <summary>Raises EditValueChanging; false when a handler refuses the new value.</summary>
        internal bool RaiseEditValueChanging(object sender, object newValue)
        {
            var args = new ChangingEventArgs(newValue);
            EditValueChanging?.Invoke(sender, args);
            return !args.Cancel;
        }
    }
}
