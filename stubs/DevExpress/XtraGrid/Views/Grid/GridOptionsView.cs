// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }

        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        public bool ShowGroupPanel { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;
    }
}
