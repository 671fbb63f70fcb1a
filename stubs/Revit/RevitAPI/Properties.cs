// Stand-in for the Revit API (RevitAPI.dll): RevitAPIUI sets the active view of a document, as Revit's UI does.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("RevitAPIUI")]

// Tests hand a failures preprocessor the failures a commit would raise.
[assembly: InternalsVisibleTo("ObveVex.Tests")]
