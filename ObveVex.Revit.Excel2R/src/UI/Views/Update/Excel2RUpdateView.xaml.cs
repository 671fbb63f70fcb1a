/*
 * Code-behind for the update window. It binds an Excel2RUpdateViewModel and lets the view model
 * close the window through its Close event. Before it closes, it asks the view model whether
 * closing is allowed. During closing, the dialog result is taken from AnyChangeToRevit.
 */
using ObveVex.Revit.Excel2R.UI.ViewModel.Update;
using ObveVex.Wpf.Extensions.Base;
using ObveVex.Wpf.Preload;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows.Documents;



namespace ObveVex.Revit.Excel2R.UI.Views.Update
{
    /// <summary>
    /// Логика взаимодействия для Excel2RUpdateView.xaml
    /// </summary>
    public partial class Excel2RUpdateView : Window
    {
        /// <summary>
        /// Конструктор окна обновления Excel2R.
        /// </summary>
        /// <param name="viewModel"></param>
        public Excel2RUpdateView(Excel2RUpdateViewModel viewModel)
        {
            Preloader.Load();

            // The view model receives this window as its parent control before binding. All
            // handlers are attached before InitializeComponent runs.
            viewModel.ParentUIControl = this;
            DataContext = viewModel;

            Closing += ViewClosing;
            Loaded += OptionsMainView_Loaded;
            viewModel.Close += new System.Action<bool>(this.CloseView);

            InitializeComponent();
        }

        private void OptionsMainView_Loaded(object sender, RoutedEventArgs e)
        {
            (DataContext as Excel2RUpdateViewModel).ViewLoaded();
            // The handler detaches itself, so ViewLoaded runs only on the first Loaded event.
            Loaded -= OptionsMainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var viewModel = (ViewModelBaseWithUIValidation)DataContext;
            // Any result other than true, including null, cancels the close.
            if (viewModel.CanClose(null) != true)
            {
                e.Cancel = true;
                return;
            }
            DialogResult = (DataContext as Excel2RUpdateViewModel).AnyChangeToRevit;
            viewModel.Close -= CloseView;
            viewModel.CloseView(true);
        }

        private void CloseView(bool b)
        {
            DialogResult = b;
            (DataContext as Excel2RUpdateViewModel).Close -= CloseView;
            Close();
        }

        private void DG_Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var link = (e.OriginalSource as Hyperlink);
                // The clicked hyperlink's absolute URI is passed to the shell. A null link or a
                // failed start shows a notice captioned with the component's display name.
                Process.Start(link.NavigateUri.AbsoluteUri);
            }
            catch
            {
                MessageBox.Show(Ac.Mui.Localization.GetString("messageNoFile_UrlCheck"), CurrentComponent.Component.DisplayName, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
    }
}
