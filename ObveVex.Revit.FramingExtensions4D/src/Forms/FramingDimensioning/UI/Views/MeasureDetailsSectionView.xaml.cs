/*
 * A user control whose code only loads its XAML layout and adds nothing further.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for MeasureDetailsSectionView.xaml
/// </summary>
public partial class MeasureDetailsSectionView : UserControl
{
    public MeasureDetailsSectionView()
    {
        InitializeComponent();
    }
}
