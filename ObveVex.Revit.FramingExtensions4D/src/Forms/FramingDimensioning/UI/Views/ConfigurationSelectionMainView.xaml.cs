/*
 * Code-behind for a dialog window that runs an injected initializer, binds the given view model
 * and closes with the boolean that the view model's Close event supplies as DialogResult. Both
 * closing paths detach that handler from the view model.
 */
using System.Windows;
using ObveVex.Common.UI.ViewInitialization.ViewInitiliazers;
using ObveVex.Common.UI.ViewInitialization;
using ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using ObveVex.Wpf.Preload;

#nullable enable
namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class ConfigurationSelectionMainView
    {
        /// <summary>
        /// Falls back to EmptyViewInitializer when no initializer is given.
        /// </summary>
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel) 
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSelectionMainView(
            ViewModelBaseForDetails viewModel,
            IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object? sender, System.ComponentModel.CancelEventArgs e)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
        }

        /// <summary>
        /// DataContext is cast to ConfigurationSelectionMainViewModel, so a view model of another
        /// ViewModelBaseForDetails type throws here and in ViewClosing.
        /// </summary>
        private void CloseView(bool result)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
            DialogResult = result;
            Close();
        }
    }
}
