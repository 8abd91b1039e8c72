using System;
using System.Windows.Forms;

namespace CybeVel.LoggingUtility.ExceptionHandlingForms
{
    public static class ExceptionHandler
    {
        /// <summary>
        /// Shows the message of <paramref name="ex"/> in a message box with the error icon.
        /// </summary>
        public static void Show(Exception ex)
        {
            // Only the message is shown; the stack trace and any inner exceptions are not.
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
