using ObveVex.Wpf.Extensions.Base;

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// View model of the dimension configuration dialog.
    /// </summary>
    public class DimensionConfigurationMainViewModel : ViewModelBase
    {
        /// <summary>
        /// Called once the window has loaded. The configurations it would fill in are the framing
        /// tool's, which are not part of this build, so there is nothing to load yet.
        /// </summary>
        public void Load()
        {
        }
    }
}
