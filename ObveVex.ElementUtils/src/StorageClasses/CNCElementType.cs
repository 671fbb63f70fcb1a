/*
 * Element kinds for CNC output; none is zero, so unset values read as none.
 */
namespace ObveVex.ElementUtils.StorageClasses
{
    public enum CNCElementType
    {
        none,
        chord,
        web,
        plate,
        hole,
        stud,
        log,
        frameBeam,
        detail,
        panel,
        sheathing
    }
}
