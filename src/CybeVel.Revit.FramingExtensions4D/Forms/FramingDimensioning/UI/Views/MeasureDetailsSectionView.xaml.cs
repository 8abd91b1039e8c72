/*
 * Code-behind for a XAML view that only builds its layout from markup.
 */
using System.Windows.Controls;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaktionslogik für MeasureDetailsSectionView.xaml
    /// </summary>
    public partial class MeasureDetailsSectionView
    {
        public MeasureDetailsSectionView()
        {
            InitializeComponent();
        }
    }
}
