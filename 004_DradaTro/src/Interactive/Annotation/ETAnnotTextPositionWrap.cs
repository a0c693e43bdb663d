/*
 * Seven text positions numbered implicitly from NoIcon at 0 to Overlaid at 6, so reordering the
 * members changes the stored numbers.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETAnnotTextPositionWrap : int
    {
        ET_TEXTPOSITION_NoIcon,
        ET_TEXTPOSITION_NoCaption,
        ET_TEXTPOSITION_Below,
        ET_TEXTPOSITION_Above,
        ET_TEXTPOSITION_Right,
        ET_TEXTPOSITION_Left,
        ET_TEXTPOSITION_Overlaid,
    }
}
