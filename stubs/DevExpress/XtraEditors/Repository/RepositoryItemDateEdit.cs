// Stand-in for DevExpress XtraEditors repository items: written on plain WinForms controls.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();

        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

        public DefaultBoolean VistaDisplayMode { get; set; } = DefaultBoolean.Default;
    }
}
