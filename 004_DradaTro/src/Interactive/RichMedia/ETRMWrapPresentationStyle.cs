/*
 * Presentation styles, with None at 0, Embedded at 1 and Windowed at 2.
 */
namespace DradaTro.Interactive.RichMedia
{
    public enum ETRMWrapPresentationStyle : int
    {
        ET_RM_Presentation_None,
        ET_RM_Presentation_Embedded,
        ET_RM_Presentation_Windowed,
    }
}
