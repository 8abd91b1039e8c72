/*
 * Code-behind for a XAML view that only builds its layout from markup.
 */
using System.Windows.Controls;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaktionslogik für GlobalGeometryView.xaml
    /// </summary>
    public partial class GlobalGeometryView
    {
        public GlobalGeometryView()
        {
            InitializeComponent();
        }
    }
}
