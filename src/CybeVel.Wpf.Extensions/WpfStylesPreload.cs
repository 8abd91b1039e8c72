namespace CybeVel.Wpf.Extensions
{
    /// <summary>
    /// Created by the preloader so that the WPF extensions are loaded before a window needs them.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
