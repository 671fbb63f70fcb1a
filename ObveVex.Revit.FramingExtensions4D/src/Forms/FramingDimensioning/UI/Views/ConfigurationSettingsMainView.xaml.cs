/*
 * Code-behind for a dialog window bound to a settings view model, closed either by the view
 * model's Close event or by the window itself. Closing from the view model passes its result
 * through as DialogResult. Any other close calls CloseView(false) on the view model, sets a false
 * result and clears DataContext.
 */
using System.ComponentModel;
using System.Windows;
using ObveVex.Common.UI.ViewInitialization;
using ObveVex.Common.UI.ViewInitialization.ViewInitiliazers;
using ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class ConfigurationSettingsMainView
    {
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel) 
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSettingsMainView(
            ConfigurationSettingsMainViewModel viewModel,
            IViewInitializer viewInitializer)
        {
            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object? sender, CancelEventArgs e)
        {
            Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            ((ConfigurationSettingsMainViewModel)DataContext).CloseView(false);
            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Detaching ViewClosing first keeps the Close below from running the cancel path and
            // overwriting the view model's result with false.
            Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            DialogResult = result;
            Close();
        }
    }
}
