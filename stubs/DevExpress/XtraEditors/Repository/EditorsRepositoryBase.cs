// Stand-in for DevExpress XtraEditors repository items: written on plain WinForms controls.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>A store of repository items that grids share through their ExternalRepository.</summary>
    public class EditorsRepositoryBase : Component
    {
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }
}
