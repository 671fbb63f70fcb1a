/*
 * Holds the id string that the package and component lookups search for.
 */
namespace ObveVex.Revit.Excel2R
{
    class CurrentComponentId
    {
        public static string Id = "20810F94-7DE5-4ADA-8D2E-4F7AC858BE72";
    }
}
