/*
 * Window types from FLOATING at 0 to ANNOTATION at 3, with INVALID set to -1.
 */
namespace DradaTro.Interactive.Multimedia
{
    public enum EMPWndTypeWrap : int
    {
        ET_MPWND_INVALID = -1,
        ET_MPWND_FLOATING = 0,
        ET_MPWND_FULL_SCREEN = 1,
        ET_MPWND_HIDDEN = 2,
        ET_MPWND_ANNOTATION = 3,
    }
}
