/*
 * Relative-to targets numbered 0 to 3, from the document window to the monitor.
 */
namespace DradaTro.Interactive.Multimedia
{
    public enum EFWRelativeTypeWrap : int
    {
        ET_RELATIVE_DOC_WND = 0,
        ET_RELATIVE_APP_WND = 1,
        ET_RELATIVE_FULL_VD = 2,
        ET_RELATIVE_MONITOR = 3,
    }
}
