using Autodesk.Revit.DB;

namespace ObveVex.Geometry
{
    /// <summary>
    /// Draws helper geometry in a view, to see where things are.
    /// </summary>
    public static class DrawUtils
    {
        /// <summary>
        /// Size of the cross drawn at a point, in feet.
        /// </summary>
        private const double CrossSize = 0.01;

        /// <summary>
        /// Draws a cross at the note's insertion point and the outline of its bounding box, as detail lines.
        /// </summary>
        public static void DrawLocPointAndBoundig(View view, TextNote textNote)
        {
            var document = view.Document;
            var p = textNote.Coord;
            DrawLine(document, view, new XYZ(p.X - CrossSize, p.Y, p.Z), new XYZ(p.X + CrossSize, p.Y, p.Z));
            DrawLine(document, view, new XYZ(p.X, p.Y - CrossSize, p.Z), new XYZ(p.X, p.Y + CrossSize, p.Z));

            var box = textNote.get_BoundingBox(view);
            if (box == null)
            {
                return;
            }

            var corners = new[]
            {
                box.Min, new XYZ(box.Max.X, box.Min.Y, box.Min.Z), new XYZ(box.Max.X, box.Max.Y, box.Min.Z), new XYZ(box.Min.X, box.Max.Y, box.Min.Z)
            };
            for (var i = 0; i < corners.Length; i++)
            {
                DrawLine(document, view, corners[i], corners[(i + 1) % corners.Length]);
            }
        }

        private static void DrawLine(Document document, View view, XYZ start, XYZ end)
        {
            var line = LineUtils.NewLineBound(start, end);
            if (line != null)
            {
                document.Create.NewDetailCurve(view, line);
            }
        }
    }
}
