/*
 * Rendition kinds, with INVALID at 0, MEDIA at 1 and SELECTOR at 2.
 */
namespace DradaTro.Interactive.Multimedia
{
    public enum ERenditionTypeWrap : int
    {
        ET_RENDITION_INVALID  = 0,
        ET_RENDITION_MEDIA    = 1,
        ET_RENDITION_SELECTOR = 2,
    }
}
