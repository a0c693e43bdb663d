/*
 * Border effects stored as character codes, so 'S' is 83 and 'C' is 67.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETAnnotBorderEffectWrap : int
    {
        ET_AnnotBorderEffect_NoEfffect   = 'S',
        ET_AnnotBorderEffect_Cloudy     = 'C',
    }
}
