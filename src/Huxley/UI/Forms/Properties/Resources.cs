using System.Drawing;

namespace VALNEVIK.Huxley.UI.Forms.Properties
{
    /// <summary>
    /// Images of the framework's forms; blank placeholders.
    /// </summary>
    public static class Resources
    {
        public static Bitmap Hux_edited_revert
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
