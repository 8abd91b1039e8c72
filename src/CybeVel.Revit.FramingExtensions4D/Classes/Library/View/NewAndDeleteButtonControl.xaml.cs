/*
 * Code-behind for a WPF user control that only builds its XAML-declared content and adds no code
 * of its own.
 */
using System.Windows;
using System.Windows.Controls;
namespace CybeVel.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl : UserControl
    {
        public NewAndDeleteButtonControl()
        {
            // Builds the child elements from the paired XAML file.
            InitializeComponent();
        }
    }
}
