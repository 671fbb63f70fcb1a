using ObveVex.Wpf.Extensions.Base;

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// View model of the dialog that edits a dimensioning configuration's settings.
    /// </summary>
    public class ConfigurationSettingsMainViewModel : ViewModelBase
    {
    }
}
