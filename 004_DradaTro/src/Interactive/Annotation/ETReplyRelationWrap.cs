/*
 * Reply relation kinds, with R as 0 and GROUP as 1.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETReplyRelationWrap : int
    {
        ET_REPLYRELATION_R,
        ET_REPLYRELATION_GROUP,
    }
}
