using Autodesk.Revit.UI;

namespace ObveVex.Common.Command
{
    /// <summary>
    /// A command that the core starts after its checks: it holds the application and runs itself.
    /// </summary>
    public interface ICommandStart
    {
        /// <summary>Gets or sets the application the command runs in.</summary>
        UIApplication UiApp { get; set; }

        /// <summary>Runs the command.</summary>
        Result Start();
    }
}
