/*
 * Duration kinds with explicit values, where INVALID is 0, so an unset value reads as invalid.
 */
namespace DradaTro.Interactive.Multimedia
{
    public enum EDurationTypeWrap : int
    {
        ET_DURATION_INVALID = 0,
        ET_DURATION_INTRINSIC = 1,
        ET_DURATION_INFINITY = 2,
        ET_DURATION_TIMESPAN = 3,
    }
}
