// Stand-in for the Revit API (RevitAPIUI.dll): Revit's message dialog, written to the console instead of shown.
using System;

namespace Autodesk.Revit.UI
{
    /// <summary>The button a task dialog was closed with.</summary>
    public enum TaskDialogResult
    {
        None,
        Ok,
        Cancel,
        Close
    }

    /// <summary>Revit's message dialog.</summary>
    public class TaskDialog
    {
        /// <summary>Prints the title and text; the stand-in has no window, so the dialog closes at once.</summary>
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Console.WriteLine($"[{title}] {mainInstruction}");
            return TaskDialogResult.Close;
        }
    }
}
