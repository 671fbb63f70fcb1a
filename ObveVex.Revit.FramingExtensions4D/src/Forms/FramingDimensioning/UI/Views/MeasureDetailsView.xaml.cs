/*
 * Loads the XAML layout of a user control; no handlers, fields or bindings are set in code.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for MeasureDetailsView.xaml
/// </summary>
public partial class MeasureDetailsView : UserControl
{
    public MeasureDetailsView()
    {
        InitializeComponent();
    }
}
