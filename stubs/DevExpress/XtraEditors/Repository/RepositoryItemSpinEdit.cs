// Stand-in for DevExpress XtraEditors repository items: written on plain WinForms controls.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal _minValue;
        private decimal _maxValue;

        /// <summary>Smallest value; MinValue and MaxValue both 0 mean no limits.</summary>
        public decimal MinValue
        {
            get { return _minValue; }
            set { _minValue = value; OnPropertiesChanged(); }
        }

        public decimal MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; OnPropertiesChanged(); }
        }

        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
    }
}
