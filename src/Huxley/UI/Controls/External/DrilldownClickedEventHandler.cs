/*
 * Handler signature for DrillDownClicked, which receives the clicked row in its arguments.
 */
namespace VALNEVIK.Huxley.UI.Controls.External
{
    public delegate void DrilldownClickedEventHandler(object sender, DrilldownClickedArgs e);
}
