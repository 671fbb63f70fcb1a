/*
 * Holds a Revit element together with a KeyValue as one pair whose public fields can be
 * reassigned.
 */
using Autodesk.Revit.DB;
using ObveVex.ElementExtentions.StorageClasses;

namespace ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        public Element Element;
        public KeyValue KeyValue;

        /// <summary>
        /// Stores both references as given, with no null checks.
        /// </summary>
        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
