// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Shows the Image held as EditValue.</summary>
    public class PictureEdit : BaseEdit
    {
        public new RepositoryItemPictureEdit Properties
        {
            get { return (RepositoryItemPictureEdit)base.Properties; }
        }

        public Image Image
        {
            get { return EditValue as Image; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPictureEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new PictureBox { BackColor = Color.Transparent };
        }

        protected override void ShowValue()
        {
            ((PictureBox)InnerControl).Image = Image;
        }

        internal protected override void ApplyProperties()
        {
            SetStyle(ControlStyles.Selectable, Properties.AllowFocused);
            TabStop = Properties.AllowFocused;
        }
    }
}
