// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumnFilter
    {
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }
}
