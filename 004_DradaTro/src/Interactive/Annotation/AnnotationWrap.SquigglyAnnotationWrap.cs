/*
 * Wraps a native squiggly annotation, inheriting all behaviour from the text markup annotation
 * wrapper.
 */
using TellevikPDFCore.Interactive.Annotation;

namespace DradaTro.Interactive.Annotation
{
    public unsafe class CSquigglyAnnotationWrap : CTextMarkupAnnotationWrap
    {
        internal unsafe CSquigglyAnnotationWrap(CAnnotation* nativeObj) : base(nativeObj)
        {
        }
    }
}
