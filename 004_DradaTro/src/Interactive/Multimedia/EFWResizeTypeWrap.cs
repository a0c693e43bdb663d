/*
 * Resize modes, with NONE at 0, then keeping or ignoring the aspect ratio at 1 and 2.
 */
namespace DradaTro.Interactive.Multimedia
{
    public enum EFWResizeTypeWrap : int
    {
        ET_RESIZE_NONE = 0,
        ET_RESIZE_PRESERVE_ASPECT_RATIO = 1,
        ET_RESIZE_NO_PRESERVE_ASPECT_RATIO = 2,
    }
}
