// Stand-in for DevExpress XtraEditors repository items: written on plain WinForms controls.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
        /// <summary>Decimal places a value entered through this editor is rounded to.</summary>
        public int Precision { get; set; } = 2;
    }
}
