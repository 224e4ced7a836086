/*
 * The mode a view is opened in, carried by EntityInfo, which defaults to View.
 */
namespace VALNEVIK.Huxley.UI.API.Base
{
    public enum EditMode
    {
        View,
        AddMode,
        ADD_UPDATE,
        UsedInConjunctionWithAnotherUIEvent
    }
}
