// Stand-in for DevExpress LookAndFeel: written on plain WinForms controls.
namespace DevExpress.LookAndFeel
{
    /// <summary>Skin settings; the stand-in draws plain WinForms controls, so they are only kept.</summary>
    public class UserLookAndFeel
    {
        public bool UseWindowsXPTheme { get; set; }

        public bool UseDefaultLookAndFeel { get; set; } = true;

        public string SkinName { get; set; }
    }
}
