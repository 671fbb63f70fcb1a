/*
 * Loads the XAML layout, then makes OrderedMeasureDetails both a drag source and a drop target for
 * the GongSolutions drag-and-drop library, so items can be dragged within it.
 */
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for MeasureRuleCommonSettingsView.xaml
/// </summary>
public partial class MeasureRuleCommonSettingsView : UserControl
{
    public MeasureRuleCommonSettingsView()
    {
        InitializeComponent();
        DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
        DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
    }
}
