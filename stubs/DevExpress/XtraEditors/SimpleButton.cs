// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : BaseStyleControl
    {
        private ImageLocation _imageLocation;

        public SimpleButton()
        {
            UseVisualStyleBackColor = true;
        }

        public ImageLocation ImageLocation
        {
            get { return _imageLocation; }
            set
            {
                _imageLocation = value;
                // Any other location overlays the text here; DevExpress places the image where
                // named.
                TextImageRelation = value == ImageLocation.TopCenter ? TextImageRelation.ImageAboveText
                    : value == ImageLocation.MiddleLeft ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
            }
        }
    }
}
