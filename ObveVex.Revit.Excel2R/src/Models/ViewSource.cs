/*
 * Ways to choose the target view; each value carries an EnumLocalized key plus English display
 * text.
 */
using ObveVex.Revit.Excel2R.UI.Converters;

namespace ObveVex.Revit.Excel2R.Models
{
    public enum ViewSource
    {
        [EnumLocalized("radioButtonCreateView", "Create New Drafting View")]
        NewDrafting,

        [EnumLocalized("radioButtonSelectView", "Select Existing Drafting View")]
        ExistingDrafting,

        [EnumLocalized("radioButtonSelectLegend", "Select Existing Legend")]
        ExistingLegend
    }
}
