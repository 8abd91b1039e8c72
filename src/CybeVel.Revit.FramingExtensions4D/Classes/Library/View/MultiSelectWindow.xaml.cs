/*
 * Code-behind for a WPF window that calls Preloader.Load and then builds its XAML-declared
 * content; it holds no other logic.
 */
using System.Windows;
using CybeVel.Wpf.Preload;

namespace CybeVel.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        public MultiSelectWindow()
        {
            // Called before InitializeComponent, so its work finishes before the markup is built.
            Preloader.Load();
            InitializeComponent();
        }

    }
}
