// Stand-in for DevExpress XtraEditors repository items: written on plain WinForms controls.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool AllowFocused { get; set; } = true;

        public bool ShowMenu { get; set; } = true;
    }
}
