using System.Windows.Controls;

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for SplitDimensionsView.xaml
/// </summary>
public partial class SplitDimensionsView : UserControl
{
    /// <summary>
    /// Panel whose behaviour lies entirely in its XAML and bindings.
    /// </summary>
    public SplitDimensionsView()
    {
        InitializeComponent();
    }
}
