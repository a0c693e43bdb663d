/*
 * Names three appearance states, numbered implicitly as 0, 1 and 2.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETAnnotAppearanceTypeWrap : int
    {
        ET_AnnotationState_Normal,
        ET_AnnotationState_Rollover,
        ET_AnnotationState_Down,
    }
}
