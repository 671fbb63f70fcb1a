using ObveVex.Wpf.Extensions.Base;

namespace ObveVex.BimTreeCore.Models
{
    /// <summary>
    /// The view model of the BIM representer window: the window calls ViewLoaded, asks CanClose
    /// and closes with the result CloseView passes.
    /// </summary>
    public class BimRepresenterModel : ViewModelBaseWithUIValidation
    {
    }
}
