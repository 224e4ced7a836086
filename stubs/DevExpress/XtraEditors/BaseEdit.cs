// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Base of the editors: a container around one plain WinForms control (the inner control) that
    /// holds the value as EditValue and raises EditValueChanged when the user or code changes it.
    /// </summary>
    public class BaseEdit : UserControl
    {
        private readonly RepositoryItem _properties;
        private object _editValue;
        private bool _showing;

        public BaseEdit()
        {
            BackColor = Color.Transparent;
            _properties = CreateRepositoryItem();
            _properties.OwnerEdit = this;
            InnerControl = CreateInnerControl();
            InnerControl.Dock = DockStyle.Fill;
            Controls.Add(InnerControl);
            RefreshProperties();
        }

        public event EventHandler EditValueChanged;

        public RepositoryItem Properties
        {
            get { return _properties; }
        }

        /// <summary>The WinForms control that shows and edits the value.</summary>
        protected Control InnerControl { get; }

        public virtual object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value))
                    return;
                _editValue = value;
                Quietly(ShowValue);
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        protected virtual Control CreateInnerControl()
        {
            return new Control();
        }

        /// <summary>Shows EditValue in the inner control.</summary>
        protected virtual void ShowValue()
        {
        }

        /// <summary>Takes a value the user entered in the inner control.</summary>
        protected void TakeValue(object value)
        {
            if (_showing || Equals(_editValue, value))
                return;
            _editValue = value;
            OnEditValueChanged(EventArgs.Empty);
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
        }

        internal void RefreshProperties()
        {
            Quietly(ApplyProperties);
        }

        /// <summary>Runs an update of the inner control whose change events must not be taken as user input.</summary>
        private void Quietly(Action update)
        {
            var showing = _showing;
            _showing = true;
            try
            {
                update();
            }
            finally
            {
                _showing = showing;
            }
        }

        /// <summary>Applies the Properties settings to the inner control.</summary>
        internal protected virtual void ApplyProperties()
        {
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (InnerControl.CanFocus)
                InnerControl.Focus();
        }
    }
}
