// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        /// <summary>Used for every second row when OptionsView.EnableAppearanceEvenRow is on.</summary>
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
    }
}
