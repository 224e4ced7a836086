// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
namespace DevExpress.XtraEditors.Mask
{
    /// <summary>Input mask of a text editor. A RegEx mask is enforced on typing; other masks are kept only.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }

        public string EditMask { get; set; } = string.Empty;

        public AutoCompleteType AutoComplete { get; set; }

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
