/*
 * A button that flags can lock disabled or hidden. While ForceDisabled is set, any attempt to
 * enable it is reverted in OnEnabledChanged, and while ForceHidden is set, SetVisibleCore turns
 * every request to show into a hide. Clearing a flag does not re-enable or show the button again;
 * the next Enabled or Visible assignment decides.
 */
using System;
using DevExpress.XtraEditors;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    /// <summary>A button that UAC (ForceDisabled) and LFS (ForceHidden) policies can turn off for good.</summary>
    public class ExtSimpleButton : SimpleButton, ICanForceDisabled, ICanForceHidden
    {
        private bool _forceDisabled;
        private bool _forceHidden;

        public bool ForceDisabled
        {
            get { return _forceDisabled; }
            set
            {
                _forceDisabled = value;
                if (value)
                {
                    Enabled = false;
                }
            }
        }

        public bool ForceHidden
        {
            get { return _forceHidden; }
            set
            {
                _forceHidden = value;
                if (value)
                {
                    Visible = false;
                }
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (_forceDisabled && Enabled)
            {
                // Setting Enabled back to false raises this method again, and that call passes
                // through to the base.
                Enabled = false;
                return;
            }
            base.OnEnabledChanged(e);
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value && !_forceHidden);
        }
    }
}
