/*
 * Opens a help topic by appending it to a fixed base address, with no parent control.
 */
using System.Windows.Forms;

namespace VALNEVIK.Huxley.UI.Utilities
{
    public static class HelpUtility
    {
        private const string HelpLocation = "http://help.example/";

        public static void ShowHelp(string topic)
        {
            Help.ShowHelp(null, HelpLocation + topic);
        }
    }
}
