namespace CybeVel.Wpf.Controls
{
    /// <summary>
    /// Created by the preloader so that the WPF controls are loaded before a window needs them.
    /// </summary>
    public class Preload
    {
    }
}
