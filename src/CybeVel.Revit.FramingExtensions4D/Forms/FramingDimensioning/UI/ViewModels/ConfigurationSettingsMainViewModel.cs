/*
 * Inherits Close and CloseView from ViewModelBaseForDetails and adds nothing.
 */
using CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }
}
