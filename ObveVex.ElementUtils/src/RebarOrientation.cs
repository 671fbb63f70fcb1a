/*
 * Rebar directions; Horizontal is zero, so an unset value reads as Horizontal, not None.
 */
namespace ObveVex.ElementUtils
{
    public enum RebarOrientation
    {
        Horizontal,
        Vertical,
        None
    }
}
