/*
 * Time span kinds, where none is 0 and simple is 1.
 */
namespace DradaTro.Interactive.Multimedia
{
    public enum ETimeSpanTypeWrap : int
    {
        ET_NONE_TIMESPAN   = 0,
        ET_SIMPLE_TIMESPAN = 1,
    }
}
