/*
 * Annotation flags with one bit each, from 0x0001 to 0x0200, which combine with bitwise OR; for
 * example, Hidden | Print gives 0x0006.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETAnnotFlagWrap : int
    {
        ET_AnnotFlag_Invisible      = 0x0001,
        ET_AnnotFlag_Hidden         = 0x0002,
        ET_AnnotFlag_Print          = 0x0004,
        ET_AnnotFlag_NoZoom         = 0x0008,
        ET_AnnotFlag_NoRotate       = 0x0010,
        ET_AnnotFlag_NoView         = 0x0020,
        ET_AnnotFlag_ReadOnly       = 0x0040,
        ET_AnnotFlag_Locked         = 0x0080,
        ET_AnnotFlag_ToggleNoView   = 0x0100,
        ET_AnnotFlag_LockedContents = 0x0200,
    }
}
