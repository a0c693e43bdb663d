/*
 * Play modes, with once at 0, open at 1, repeat at 2 and palindrome at 3.
 */
namespace DradaTro.Interactive.Multimedia
{
    public enum EMVPlayModeWrap : int
    {
        ET_MV_PLAY_ONCE    = 0,
        ET_MV_PLAY_OPEN    = 1,
        ET_MV_PLAY_REPEAT  = 2,
        ET_MV_PLAY_PALINDROME = 3,
    }
}
