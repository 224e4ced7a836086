/*
 * A tool strip type that adds no members to ToolStrip.
 */
using System.Windows.Forms;

namespace VALNEVIK.Huxley.UI.Controls.Standard
{
    public class StaToolStrip : ToolStrip
    {
    }
}
