// Stand-in for DevExpress Utils: written on plain WinForms controls.
namespace DevExpress.Utils
{
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        public VertAlignment VAlignment { get; set; }

        public Trimming Trimming { get; set; }
    }
}
