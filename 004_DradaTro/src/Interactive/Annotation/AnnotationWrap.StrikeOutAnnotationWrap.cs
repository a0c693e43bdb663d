/*
 * Wraps a native strike-out annotation, inheriting all behaviour from the text markup annotation
 * wrapper.
 */
using TellevikPDFCore.Interactive.Annotation;

namespace DradaTro.Interactive.Annotation
{
    public unsafe class CStrikeOutAnnotationWrap : CTextMarkupAnnotationWrap
    {
        internal unsafe CStrikeOutAnnotationWrap(CAnnotation* nativeObj) : base(nativeObj)
        {
        }
    }
}
