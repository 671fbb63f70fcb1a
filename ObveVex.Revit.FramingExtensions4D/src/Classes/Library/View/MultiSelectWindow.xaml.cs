/*
 * Code-behind for a WPF window defined in XAML, whose constructor calls the preloader before it
 * builds the markup.
 */
using System.Windows;
using System.Windows.Controls;
using ObveVex.Wpf.Preload;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        public MultiSelectWindow()
        {
            // Called before InitializeComponent, so whatever it sets up is in place before the
            // XAML is loaded.
            Preloader.Load();
            InitializeComponent();
        }
    }
}
