/*
 * Media clip kinds, with INVALID at 0, DATA at 1 and SECTION at 2.
 */
namespace DradaTro.Interactive.Multimedia
{
    public enum EMClipTypeWrap : int
    {
        ET_MCLIP_INVALID = 0,
        ET_MCLIP_DATA = 1,
        ET_MCLIP_SECTION = 2,
    }
}
