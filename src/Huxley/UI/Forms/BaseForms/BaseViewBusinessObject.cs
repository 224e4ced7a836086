namespace VALNEVIK.Huxley.UI.Forms.BaseForms
{
    /// <summary>
    /// A view that edits the business object of a BaseControllerBusinessObject.
    /// </summary>
    public class BaseViewBusinessObject : BaseViewContainer
    {
    }
}
