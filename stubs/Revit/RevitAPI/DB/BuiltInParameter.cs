// Stand-in for the Revit API (RevitAPI.dll): ids of the built-in parameters the add-in reads and sets.
namespace Autodesk.Revit.DB
{
    /// <summary>Ids of built-in parameters.</summary>
    public enum BuiltInParameter
    {
        /// <summary>"Text Size", in feet.</summary>
        TEXT_SIZE,
        /// <summary>"Text Font", a font name.</summary>
        TEXT_FONT,
        /// <summary>"Leader/Border Offset", in feet on the sheet.</summary>
        LEADER_OFFSET_SHEET,
        /// <summary>"Background": 0 opaque, 1 transparent.</summary>
        TEXT_BACKGROUND,
        /// <summary>"Show Border": 0 or 1.</summary>
        TEXT_BOX_VISIBILITY,
        /// <summary>"Color", as Revit's integer colour (red in the low byte).</summary>
        LINE_COLOR,
        TEXT_STYLE_BOLD,
        TEXT_STYLE_ITALIC,
        TEXT_STYLE_UNDERLINE
    }
}
