/*
 * Code-behind for a user control whose content comes entirely from XAML; the constructor just
 * loads it.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObveVex.Revit.Excel2R.UI.Views.SizeConverter
{
    /// <summary>
    /// Interaktionslogik für SizeConverterView.xaml
    /// </summary>
    public partial class SizeConverterView : UserControl
    {
        public SizeConverterView()
        {
            InitializeComponent();
        }


    }
}
