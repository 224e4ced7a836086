/*
 * Palettes a view can use; None is the only one.
 */
namespace VALNEVIK.Huxley.UI.API.Enums
{
    public enum ColourPaletteList
    {
        None
    }
}
