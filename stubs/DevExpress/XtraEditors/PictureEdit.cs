// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Shows the image held as EditValue.</summary>
    public class PictureEdit : BaseEdit
    {
        public new RepositoryItemPictureEdit Properties
        {
            get { return (RepositoryItemPictureEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPictureEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new PictureBox { BackColor = Color.Transparent };
        }

        /// <summary>
        /// Only an Image is shown; a byte array, which DevExpress PictureEdit also displays, shows
        /// nothing here.
        /// </summary>
        protected override void ShowValue()
        {
            ((PictureBox)InnerControl).Image = EditValue as Image;
        }

        internal protected override void ApplyProperties()
        {
            SetStyle(ControlStyles.Selectable, Properties.AllowFocused);
            TabStop = Properties.AllowFocused;
        }
    }
}
