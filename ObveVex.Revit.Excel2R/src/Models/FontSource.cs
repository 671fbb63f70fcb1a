/*
 * Three possible sources for font settings: Excel, Revit, or mapping.
 */
namespace ObveVex.Revit.Excel2R.Models
{
    public enum FontSource
    {
        Excel,
        Revit,
        Mapping
    }
}
