using System.Windows.Controls;

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for GlobalGeometryView.xaml
/// </summary>
public partial class GlobalGeometryView : UserControl
{
    /// <summary>
    /// Panel whose behaviour lies entirely in its XAML and bindings.
    /// </summary>
    public GlobalGeometryView()
    {
        InitializeComponent();
    }
}
