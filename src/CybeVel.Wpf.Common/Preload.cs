namespace CybeVel.Wpf.Common
{
    /// <summary>
    /// Created by the preloader so that the common WPF parts are loaded before a window needs them.
    /// </summary>
    public class Preload
    {
    }
}
