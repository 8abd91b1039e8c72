/*
 * Hosts a details view model in a dialog window and closes with the result the view model reports
 * through its Close event. An IViewInitializer is applied to the window before the view model is
 * bound. The handler is removed from the view model when the dialog closes by either path.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using CybeVel.Common.UI.ViewInitialization;
using CybeVel.Common.UI.ViewInitialization.ViewInitiliazers;
using CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using CybeVel.Wpf.Extensions;
using CybeVel.Wpf.Preload;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaktionslogik für ConfigurationSelectionMainView.xaml
    /// </summary>
    public partial class ConfigurationSelectionMainView
    {
        #region Public methods and constructors
        /// <summary>
        /// Uses an initializer that adds nothing to the window.
        /// </summary>
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();

            InitializeComponent();

            // Runs after InitializeComponent so named elements from the XAML exist, and before
            // DataContext is set.
            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            (DataContext as ConfigurationSelectionMainViewModel).Close -= CloseView;
        }

        private void CloseView(bool result)
        {
            (DataContext as ConfigurationSelectionMainViewModel).Close -= CloseView;
            // Setting DialogResult is valid only while the window was shown with ShowDialog; WPF
            // then closes it with this result.
            DialogResult = result;
            Close();
        }
        #endregion
    }
}
