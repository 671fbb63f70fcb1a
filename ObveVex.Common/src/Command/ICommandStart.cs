using Autodesk.Revit.UI;

namespace ObveVex.Common.Command
{
    /// <summary>
    /// A command that the core starts after its checks.
    /// </summary>
    public interface ICommandStart
    {
        /// <summary>Runs the command.</summary>
        Result Start();
    }
}
