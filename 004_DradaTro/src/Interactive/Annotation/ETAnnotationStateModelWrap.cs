/*
 * Two state models, with Marked as 0 and Review as 1.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETAnnotationStateModelWrap : int
    {
        ET_ANNOTSTATEMODEL_Marked,
        ET_ANNOTSTATEMODEL_Review,
    }
}
