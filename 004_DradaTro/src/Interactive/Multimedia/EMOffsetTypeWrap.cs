/*
 * Media offset kinds, with none at 0, then time, frame and marker at 1 to 3.
 */
namespace DradaTro.Interactive.Multimedia
{
    public enum EMOffsetTypeWrap : int
    {
        ET_MEDIAOFFSET_NONE = 0,
        ET_MEDIAOFFSET_TIME = 1,
        ET_MEDIAOFFSET_FRAME = 2,
        ET_MEDIAOFFSET_MARKER = 3,
    }
}
