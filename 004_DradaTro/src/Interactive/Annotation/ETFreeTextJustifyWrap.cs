/*
 * Text justification, numbered Left 0, Center 1 and Right 2.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETFreeTextJustifyWrap : int
    {
        ET_FREETEXTJUSTIFY_Left,
        ET_FREETEXTJUSTIFY_Center,
        ET_FREETEXTJUSTIFY_Right,
    }
}
