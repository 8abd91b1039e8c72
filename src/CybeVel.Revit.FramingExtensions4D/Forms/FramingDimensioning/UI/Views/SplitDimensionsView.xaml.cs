/*
 * Code-behind for a XAML view that only loads its markup.
 */
using System.Windows.Controls;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaktionslogik für SplitDimensionsView.xaml
    /// </summary>
    public partial class SplitDimensionsView
    {
        public SplitDimensionsView()
        {
            InitializeComponent();
        }
    }
}
