/*
 * Code-behind for a WPF user control that only builds its XAML-declared content; it holds no
 * fields, handlers or other logic.
 */
using System.Windows;
using System.Windows.Controls;
namespace CybeVel.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical()
        {
            // Builds the child elements from the paired XAML file.
            InitializeComponent();
        }
    }
}
