// Stand-in for DevExpress XtraTab: written on plain WinForms controls.
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Passes each OnChanged on to the owning tab control.
    /// </summary>
    public class XtraTabPageCollection : NotifyingCollection<XtraTabPage>
    {
        private readonly XtraTabControl _owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            _owner = owner;
        }

        protected override void OnChanged()
        {
            base.OnChanged();
            _owner.OnPagesChanged();
        }
    }
}
