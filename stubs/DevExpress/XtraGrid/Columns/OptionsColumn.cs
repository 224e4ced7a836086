// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool AllowFocus { get; set; } = true;

        public bool AllowMove { get; set; } = true;

        public bool AllowSize { get; set; } = true;

        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;

        public bool FixedWidth { get; set; }

        public bool ReadOnly { get; set; }

        public bool ShowCaption { get; set; } = true;

        public bool TabStop { get; set; } = true;
    }
}
