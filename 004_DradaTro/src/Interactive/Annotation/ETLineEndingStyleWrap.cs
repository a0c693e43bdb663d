/*
 * Ten line ending styles numbered 0 to 9 with None first, where the R-prefixed arrows sit at 7 and
 * 8, after Butt.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETLineEndingStyleWrap : int
    {
        ET_LINEENDING_None,
        ET_LINEENDING_Square,
        ET_LINEENDING_Circle,
        ET_LINEENDING_Diamond,
        ET_LINEENDING_OpenArrow,
        ET_LINEENDING_ClosedArrow,
        ET_LINEENDING_Butt,
        ET_LINEENDING_ROpenArrow,
        ET_LINEENDING_RClosedArrow,
        ET_LINEENDING_Slash,
    };
}
