// Stand-in for the Revit API (RevitAPIUI.dll): Revit's message dialog, written to the console instead of shown.
using System;

namespace Autodesk.Revit.UI
{
    /// <summary>Revit's message dialog.</summary>
    public class TaskDialog
    {
        /// <summary>Prints the title and text; the stand-in has no window.</summary>
        public static void Show(string title, string mainInstruction)
        {
            Console.WriteLine($"[{title}] {mainInstruction}");
        }
    }
}
