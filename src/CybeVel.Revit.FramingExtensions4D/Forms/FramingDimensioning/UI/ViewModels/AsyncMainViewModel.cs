/*
 * An empty view model class that declares no members.
 */
namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class AsyncMainViewModel
    {
    }
}
