namespace ObveVex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>
    /// Root of the custom framing join layouts; CopyLayout lists them and returns the one chosen.
    /// </summary>
    public class CustomConnectionBaseBase
    {
    }
}
