/*
 * Link highlight modes stored as character codes; for example, 'N' is 78 and 'P' is 80.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETHighlightModeWrap : int
    {
        ET_LINKHIGHLIGHT_NONE    = 'N',
        ET_LINKHIGHLIGHT_INVERT  = 'I',
        ET_LINKHIGHLIGHT_OUTLINE = 'O',
        ET_LINKHIGHLIGHT_PUSH    = 'P',
        ET_LINKHIGHLIGHT_TOGGLE  = 'T',
    }
}
