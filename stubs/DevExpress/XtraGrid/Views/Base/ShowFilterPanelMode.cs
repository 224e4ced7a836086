// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode
    {
        Default,
        Never
    }
}
