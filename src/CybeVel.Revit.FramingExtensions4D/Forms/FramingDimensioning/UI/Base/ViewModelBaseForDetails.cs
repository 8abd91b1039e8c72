using System;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>
    /// Base of the view models of the dimensioning windows: <see cref="Close"/> closes the window with its result.
    /// </summary>
    public class ViewModelBaseForDetails
    {
        public event Action<bool> Close;

        public void CloseView(bool result)
        {
            // Does nothing when no handler is subscribed; otherwise every subscriber gets the same
            // result.
            Close?.Invoke(result);
        }
    }
}
