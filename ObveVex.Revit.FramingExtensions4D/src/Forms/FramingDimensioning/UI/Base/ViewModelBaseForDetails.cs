using ObveVex.Wpf.Extensions.Base;

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>
    /// Base of the dimensioning dialogs' view models that show measure details; the window closes
    /// with the result given to CloseView.
    /// </summary>
    public abstract class ViewModelBaseForDetails : ViewModelBase
    {
    }
}
