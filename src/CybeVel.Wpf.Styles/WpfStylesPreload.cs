namespace CybeVel.Wpf.Styles
{
    /// <summary>
    /// Created by the preloader so that the WPF styles are loaded before a window needs them.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
