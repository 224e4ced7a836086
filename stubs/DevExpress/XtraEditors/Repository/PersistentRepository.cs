// Stand-in for DevExpress XtraEditors repository items: written on plain WinForms controls.

namespace DevExpress.XtraEditors.Repository
{
    public class PersistentRepository : EditorsRepositoryBase
    {
    }
}
