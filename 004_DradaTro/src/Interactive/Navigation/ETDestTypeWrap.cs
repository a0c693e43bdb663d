/*
 * Destination fit kinds numbered 0 to 8 with NONE last, so default(ETDestTypeWrap) is XYZ rather
 * than NONE.
 */
namespace DradaTro.Interactive.Navigation
{
    public enum ETDestTypeWrap : int
    {
        ET_DEST_XYZ,
        ET_DEST_FIT,
        ET_DEST_FITH,
        ET_DEST_FITV,
        ET_DEST_FITR,
        ET_DEST_FITB,
        ET_DEST_FITBH,
        ET_DEST_FITBV,
        ET_DEST_NONE,
    }
}
