/*
 * Code-behind for a user control that only loads its XAML layout, with no logic of its own.
 */
using System.Windows.Controls;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaktionslogik für GlobalGeometryMeasureSettingsView.xaml
    /// </summary>
    public partial class GlobalGeometryMeasureSettingsView : UserControl
    {
        public GlobalGeometryMeasureSettingsView()
        {
            InitializeComponent();
        }
    }
}
