/*
 * Border styles whose values are single character codes, so 'S' converts to 83 and 'U' converts to
 * 85.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETAnnotBorderStyleWrap : int
    {
        ET_AnnotBorderStyle_Solid        = 'S',
        ET_AnnotBorderStyle_Dashed       = 'D',
        ET_AnnotBorderStyle_Beveled      = 'B',
        ET_AnnotBorderStyle_Inset        = 'I',
        ET_AnnotBorderStyle_Underline    = 'U',
    }
}
