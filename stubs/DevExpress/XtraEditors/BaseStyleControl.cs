// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>Base of the styled buttons: a WinForms Button with an Appearance.</summary>
    public class BaseStyleControl : Button
    {
        public BaseStyleControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
