/*
 * Offscreen actions, with no action at 0, move-resize at 1 and non-viable at 2.
 */
namespace DradaTro.Interactive.Multimedia
{
    public enum EFWOffscreenActionTypeWrap : int
    {
        ET_OFFSCREEN_NO_ACTION = 0,
        ET_OFFSCREEN_MOVE_RESIZE = 1,
        ET_OFFSCREEN_NON_VIABLE = 2,
    }
}
