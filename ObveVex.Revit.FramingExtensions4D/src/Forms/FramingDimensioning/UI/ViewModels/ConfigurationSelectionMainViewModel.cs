using ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// View model of the dialog that selects a dimensioning configuration.
    /// </summary>
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }
}
