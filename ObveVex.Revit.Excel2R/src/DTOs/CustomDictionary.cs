/*
 * Holds one pair of strings, a key and its value.
 */
namespace ObveVex.Revit.Excel2R.DTOs
{
    public class CustomDictionary
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
