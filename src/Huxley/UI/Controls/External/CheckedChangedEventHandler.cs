/*
 * Signature of the handlers ExtGridView calls when a check-column cell value changes.
 */
namespace VALNEVIK.Huxley.UI.Controls.External
{
    public delegate void CheckedChangedEventHandler(object sender, CheckedChangedArgs e);
}
