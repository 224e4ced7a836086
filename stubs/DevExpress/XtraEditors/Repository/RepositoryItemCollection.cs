// Stand-in for DevExpress XtraEditors repository items: written on plain WinForms controls.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : NotifyingCollection<RepositoryItem>
    {
    }
}
