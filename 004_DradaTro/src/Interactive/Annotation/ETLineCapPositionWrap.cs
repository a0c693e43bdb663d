/*
 * Two line cap positions, numbered implicitly as Inline 0 and Top 1.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETLineCapPositionWrap : int
    {
        ET_LINECAPPOSITION_Inline,
        ET_LINECAPPOSITION_Top,
    };
}
