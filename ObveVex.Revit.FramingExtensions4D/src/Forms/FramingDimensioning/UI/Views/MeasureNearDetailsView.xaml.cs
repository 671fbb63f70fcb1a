/*
 * User control code that only calls InitializeComponent to build its XAML layout.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for MeasureNearDetailsView.xaml
/// </summary>
public partial class MeasureNearDetailsView : UserControl
{
    public MeasureNearDetailsView()
    {
        InitializeComponent();
    }
}
