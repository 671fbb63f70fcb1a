/*
 * Wall end kinds; Invalid is -1, so an unset value reads as Start.
 */
namespace ObveVex.ElementUtils.WallUtils
{
    public enum WallEndType { Invalid = -1, Start, End, Midlle }
}
