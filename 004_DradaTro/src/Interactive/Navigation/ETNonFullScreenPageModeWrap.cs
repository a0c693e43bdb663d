/*
 * Page modes used outside full screen, numbered from UseNone at 0 through UseOC at 3.
 */
namespace DradaTro.Interactive.Navigation
{
    public enum ETNonFullScreenPageModeWrap : int
    {
        ET_NonFullScreenPageMode_UseNone,
        ET_NonFullScreenPageMode_UseOutlines,
        ET_NonFullScreenPageMode_UseThumbs,
        ET_NonFullScreenPageMode_UseOC
    }
}
