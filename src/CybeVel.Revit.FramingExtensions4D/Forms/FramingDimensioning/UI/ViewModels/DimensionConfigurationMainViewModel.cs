using CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// Inherits the Close event; Load is its only member of its own.
    /// </summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        /// <summary>
        /// Called when the window has loaded.
        /// </summary>
        public void Load()
        {
        }
    }
}
