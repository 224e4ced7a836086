// Stand-in for DevExpress XtraEditors repository items: written on plain WinForms controls.
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = string.Empty;
        private bool _autoWidth;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; OnPropertiesChanged(); }
        }

        public bool AutoWidth
        {
            get { return _autoWidth; }
            set { _autoWidth = value; OnPropertiesChanged(); }
        }

        /// <summary>UserDefined shows PictureChecked for a ticked value and nothing otherwise.</summary>
        public CheckStyles CheckStyle { get; set; }

        public Image PictureChecked { get; set; }
    }
}
