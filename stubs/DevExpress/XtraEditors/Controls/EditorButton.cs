// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A button of a button editor; the stand-in editors show their own drop-down or spin buttons.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }
}
