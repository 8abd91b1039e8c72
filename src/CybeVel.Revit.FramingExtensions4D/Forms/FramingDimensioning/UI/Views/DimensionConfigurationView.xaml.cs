/*
 * Code-behind for a XAML view whose only work is building its layout from markup.
 */
using System.Windows.Controls;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaktionslogik für DimensionConfigurationView.xaml
    /// </summary>
    public partial class DimensionConfigurationView
    {
        public DimensionConfigurationView()
        {
            InitializeComponent();
        }
    }
}
