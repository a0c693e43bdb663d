/*
 * Result codes with NullReference at -3, FileError at -2, Fail at -1 and OK at 0, after which the
 * remaining members count on from 1 to 3.
 */
namespace DradaTro.Interactive.ThreeD
{
    public enum ET3DWrapErrorNum : int
    {
        NullReference = -3,
        FileError = -2,
        Fail = -1,
        OK,
        UnsupportedBrep,
        UnsupportedBrepCompressed,
        Other,
    }
}
