/*
 * Shows the dimension configuration view model as a dialog, starting its loading once the window
 * has loaded. Closing works in both directions: a Close event from the view model sets the dialog
 * result. A close by other means cancels with false through the view model. Each path unhooks the
 * other first so neither is handled twice.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using CybeVel.Common.UI.ViewInitialization;
using CybeVel.Common.UI.ViewInitialization.ViewInitiliazers;
using CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using CybeVel.Wpf.Extensions;
using CybeVel.Wpf.Preload;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for DimensionConfigurationMainView.xaml
    /// </summary>
    public partial class DimensionConfigurationMainView
    {
        #region Public methods and constructors
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();

            InitializeComponent();

            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            // Loading is deferred until the window is loaded instead of done in the constructor.
            Loaded += Load;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // Unhooking both handlers before calling the view model's CloseView(false) prevents
            // the Close event from re-entering CloseView here.
            Closing -= ViewClosing;
            (DataContext as DimensionConfigurationMainViewModel).Close -= CloseView;
            (DataContext as DimensionConfigurationMainViewModel).CloseView(false);
            DialogResult = false;
            // Clearing the data context detaches the view's bindings from the view model after the
            // dialog ends.
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Removing ViewClosing first lets Close keep this result instead of reporting false to
            // the view model.
            Closing -= ViewClosing;
            (DataContext as DimensionConfigurationMainViewModel).Close -= CloseView;
            DialogResult = result;
            Close();
        }

        #endregion

        private void Load(object sender, EventArgs args)
        {
            // Loaded can fire again if the window is re-added to a visual tree, so the handler
            // removes itself to make the view model's Load run only once.
            Loaded -= Load;
            (DataContext as DimensionConfigurationMainViewModel).Load();
        }
    }
}
