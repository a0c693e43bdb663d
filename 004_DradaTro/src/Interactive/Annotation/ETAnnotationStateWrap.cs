/*
 * Seven annotation states numbered 0 to 6, where None is the last member at 6 rather than zero.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETAnnotationStateWrap : int
    {
        ET_ANNOTSTATE_Marked,
        ET_ANNOTSTATE_Unmarked,
        ET_ANNOTSTATE_Accepted,
        ET_ANNOTSTATE_Rejected,
        ET_ANNOTSTATE_Cancelled,
        ET_ANNOTSTATE_Completed,
        ET_ANNOTSTATE_None,
    }
}
