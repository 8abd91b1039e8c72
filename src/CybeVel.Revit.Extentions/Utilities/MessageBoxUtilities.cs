using System.Windows.Forms;

namespace CybeVel.Revit.Extentions.Utilities
{
    public static class MessageBoxUtilities
    {
        /// <summary>
        /// Shows <paramref name="message"/> in a message box with an OK button and the given icon.
        /// </summary>
        public static void ShowMessage1(string message, MessageBoxIcon icon, bool topMost, bool displayHelpButton)
        {
            // The icon's enum name is also the caption, so Warning gives "Warning". topMost maps
            // to DefaultDesktopOnly; otherwise no options are passed.
            MessageBox.Show(message, icon.ToString(), MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1,
                topMost ? MessageBoxOptions.DefaultDesktopOnly : 0, displayHelpButton);
        }
    }
}
