/*
 * Duplex options, with none at 0, then simplex and the two flip edges.
 */
namespace DradaTro.Interactive.Navigation
{
    public enum ETDuplexWrap : int
    {
        ET_Duplex_none,
        ET_Duplex_Simplex,
        ET_Duplex_DuplexFlipShortEdge,
        ET_Duplex_DuplexFlipLongEdge,
    }
}
