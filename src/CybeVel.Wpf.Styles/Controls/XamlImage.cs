using System.Windows.Controls;

namespace CybeVel.Wpf.Styles.Controls
{
    /// <summary>
    /// An image drawn in XAML: its template is the picture.
    /// </summary>
    public class XamlImage : Control
    {
    }
}
