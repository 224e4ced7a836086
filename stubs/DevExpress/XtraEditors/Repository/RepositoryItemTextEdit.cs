// Stand-in for DevExpress XtraEditors repository items: written on plain WinForms controls.
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;

        public MaskProperties Mask { get; } = new MaskProperties();

        /// <summary>Longest text the editor accepts; 0 means no limit.</summary>
        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; OnPropertiesChanged(); }
        }
    }
}
