// Stand-in for DevExpress Utils: written on plain WinForms controls.
namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseTextOptions { get; set; }
    }
}
