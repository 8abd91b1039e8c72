/*
 * A user control that loads its XAML layout and lets the user reorder the OrderedMeasureDetails
 * element by drag and drop.
 */
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureRuleCommonSettingsView.xaml
    /// </summary>
    public partial class MeasureRuleCommonSettingsView : UserControl
    {
        public MeasureRuleCommonSettingsView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the element; it is made both drag
            // source and drop target so items can be moved within it.
            DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
            DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
        }
    }
}
