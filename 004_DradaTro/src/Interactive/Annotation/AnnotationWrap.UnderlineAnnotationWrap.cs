/*
 * Wraps a native underline annotation, inheriting all behaviour from the text markup annotation
 * wrapper.
 */
using TellevikPDFCore.Interactive.Annotation;

namespace DradaTro.Interactive.Annotation
{
    public unsafe class CUnderlineAnnotationWrap : CTextMarkupAnnotationWrap
    {
        internal unsafe CUnderlineAnnotationWrap(CAnnotation* nativeObj) : base(nativeObj)
        {
        }
    }
}
