/*
 * Shows the settings view model as a dialog and keeps its close state in step with the window.
 * When the view model raises Close, the window takes that result. When the window is closed any
 * other way, the view model is told to close with false. Each path first unhooks the other so
 * neither runs twice.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using CybeVel.Common.UI.ViewInitialization;
using CybeVel.Common.UI.ViewInitialization.ViewInitiliazers;
using CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using CybeVel.Wpf.Extensions;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaktionslogik für ConfigurationSettingsMainView.xaml
    /// </summary>
    public partial class ConfigurationSettingsMainView
    {
        #region Public methods and constructors
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            InitializeComponent();

            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            viewModel.Close += CloseView;

            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // Unsubscribing first keeps this handler from running again, and removing the Close
            // handler before calling the view model's CloseView(false) keeps that call from
            // re-entering this window.
            Closing -= ViewClosing;
            (DataContext as ConfigurationSettingsMainViewModel).Close -= CloseView;

            (DataContext as ConfigurationSettingsMainViewModel).CloseView(false);
            DialogResult = false;
            // Clearing the data context detaches bindings from the view model once the dialog has
            // ended.
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Removing ViewClosing first means the Close call below keeps this result and does not
            // report false back to the view model.
            Closing -= ViewClosing;
            (DataContext as ConfigurationSettingsMainViewModel).Close -= CloseView;
            DialogResult = result;
            Close();
        }
        #endregion
    }
}
