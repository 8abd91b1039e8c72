using System.Windows;

namespace CybeVel.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a window before it is shown.
    /// </summary>
    public interface IViewInitializer
    {
        /// <summary>
        /// Receives the window before it is shown; may leave it unchanged.
        /// </summary>
        void InitializeView(Window view);
    }
}
