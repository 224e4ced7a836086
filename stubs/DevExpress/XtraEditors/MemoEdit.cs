// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }

        protected override Control CreateInnerControl()
        {
            var box = (TextBox)base.CreateInnerControl();
            box.Multiline = true;
            box.AcceptsReturn = true;
            box.ScrollBars = ScrollBars.Vertical;
            return box;
        }
    }
}
