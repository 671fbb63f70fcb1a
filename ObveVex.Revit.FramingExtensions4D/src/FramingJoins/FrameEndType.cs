namespace ObveVex.Revit.FramingExtensions4D.FramingJoins
{
    /// <summary>
    /// How a frame member's end is joined.
    /// </summary>
    public enum FrameEndType
    {
        /// <summary>The default end type.</summary>
        _0Y2X
    }
}
