/*
 * Lists three property-matching modes for copying: by name, by attribute, or both.
 */
namespace ObveVex.Utilities
{
    public enum CopyPropertiesMode
    {
        PropertyName,
        PropertyMatchAttribute,
        PropertyNameAndMathAttribute
    }
}
