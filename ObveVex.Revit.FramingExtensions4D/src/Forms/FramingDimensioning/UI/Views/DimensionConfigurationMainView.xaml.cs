/*
 * Code-behind for a dialog window that binds a dimension configuration view model and asks it to
 * load once the window has loaded. It closes with the boolean that the Close event supplies as
 * DialogResult. A close not started by the view model calls CloseView(false), sets a false result
 * and clears DataContext.
 */
using System;
using System.ComponentModel;
using System.Windows;
using ObveVex.Common.UI.ViewInitialization;
using ObveVex.Common.UI.ViewInitialization.ViewInitiliazers;
using ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using ObveVex.Wpf.Preload;

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class DimensionConfigurationMainView
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel) 
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public DimensionConfigurationMainView(
            DimensionConfigurationMainViewModel viewModel,
            IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            Loaded += Load;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object? sender, CancelEventArgs e)
        {
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            ((DimensionConfigurationMainViewModel)DataContext).CloseView(false);
            DialogResult = false;
            // Cleared last, since the steps above read the view model from DataContext.
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Removing ViewClosing first stops Close from taking the cancel path and replacing the
            // result with false.
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            DialogResult = result;
            Close();
        }

        private void Load(object? sender, EventArgs args)
        {
            // Unsubscribes first so the view model's Load runs a single time even if Loaded fires
            // again.
            Loaded -= Load;
            ((DimensionConfigurationMainViewModel)DataContext).Load();
        }
    }
}
