/*
 * Names layer positions; the default, zero value is Undifiend.
 */
namespace ObveVex.ElementUtils
{
    public enum LayerType
    {
        Undifiend = 0,
        Top,
        Bottom,
        Interior,
        Exterior,
        Side,
    }
}
