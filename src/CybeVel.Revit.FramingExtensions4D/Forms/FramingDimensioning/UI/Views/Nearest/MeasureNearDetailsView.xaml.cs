/*
 * Code-behind for a XAML view that only loads its markup.
 */
using System.Windows.Controls;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaktionslogik für MeasureNearDetailsView.xaml
    /// </summary>
    public partial class MeasureNearDetailsView
    {
        public MeasureNearDetailsView()
        {
            InitializeComponent();
        }
    }
}
