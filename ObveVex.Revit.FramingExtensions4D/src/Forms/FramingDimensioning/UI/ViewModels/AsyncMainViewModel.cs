using ObveVex.Wpf.Extensions.Base;

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// View model of the collapsable main window of the dimensioning tool.
    /// </summary>
    public class AsyncMainViewModel : ViewModelBase
    {
    }
}
