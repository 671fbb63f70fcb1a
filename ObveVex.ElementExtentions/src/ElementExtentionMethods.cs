using System;
using Autodesk.Revit.DB;

namespace ObveVex.ElementExtentions
{
    /// <summary>
    /// Names, parameters and sizes of elements, views and types.
    /// </summary>
    public static class ElementExtentionMethods
    {
        /// <summary>
        /// The view's name.
        /// </summary>
        public static string GetViewName(this View view)
        {
            return view.Name;
        }

        /// <summary>
        /// Renames the view.
        /// </summary>
        public static void SetViewName(this View view, string name)
        {
            view.Name = name;
        }

        /// <summary>
        /// The id's number, as long whichever size Revit keeps it in.
        /// </summary>
        public static long IntOrLong(this ElementId id)
        {
            return id.Value;
        }

        /// <summary>
        /// Sets the parameter from a value of its storage type (a number or a text); false when the
        /// element has no such parameter.
        /// </summary>
        public static bool SetParameterValue(this Element element, BuiltInParameter parameterId, object value)
        {
            var parameter = element.get_Parameter(parameterId);
            switch (parameter?.StorageType)
            {
                case StorageType.Double:
                    return parameter.Set(Convert.ToDouble(value));
                case StorageType.Integer:
                    return parameter.Set(Convert.ToInt32(value));
                case StorageType.String:
                    return parameter.Set(Convert.ToString(value));
                default:
                    return false;
            }
        }

        /// <summary>
        /// The parameter's number, or 0 when the element has no such parameter.
        /// </summary>
        public static double GetParameterValueAsDoubleNotNullable(this Element element, BuiltInParameter parameterId)
        {
            return element.get_Parameter(parameterId)?.AsDouble() ?? 0;
        }

        /// <summary>
        /// Twice the type's leader/border offset: what a note's box adds to its text, one offset per side.
        /// </summary>
        public static double LeaderOffsetSheet2x(this TextNoteType textNoteType)
        {
            return 2 * textNoteType.GetParameterValueAsDoubleNotNullable(BuiltInParameter.LEADER_OFFSET_SHEET);
        }

        /// <summary>
        /// The element's bounding box in the view.
        /// </summary>
        public static BoundingBoxXYZ GetBoundingBox(this Element element, View view)
        {
            return element.get_BoundingBox(view);
        }

        /// <summary>
        /// Sets the colour of the background (main) pattern.
        /// </summary>
        public static void SetColor(this FilledRegionType filledRegionType, Color color)
        {
            filledRegionType.BackgroundPatternColor = color;
        }

        /// <summary>
        /// Sets the colour of the pattern drawn over the background.
        /// </summary>
        public static void SetForegroundColor(this FilledRegionType filledRegionType, Color color)
        {
            filledRegionType.ForegroundPatternColor = color;
        }

        /// <summary>
        /// Sets the background (main) fill pattern.
        /// </summary>
        public static void SetFillPatternId(this FilledRegionType filledRegionType, ElementId fillPatternId)
        {
            filledRegionType.BackgroundPatternId = fillPatternId;
        }

        /// <summary>
        /// Sets the fill pattern drawn over the background; an invalid id draws none.
        /// </summary>
        public static void SetForegroundFillPatternId(this FilledRegionType filledRegionType, ElementId fillPatternId)
        {
            filledRegionType.ForegroundPatternId = fillPatternId;
        }
    }
}
