// Stand-in for DevExpress XtraEditors repository items: written on plain WinForms controls.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class PersistentRepository : EditorsRepositoryBase
    {
        public PersistentRepository()
        {
        }

        public PersistentRepository(IContainer container)
        {
            container?.Add(this);
        }
    }
}
