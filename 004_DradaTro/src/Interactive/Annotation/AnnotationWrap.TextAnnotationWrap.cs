/*
 * Wraps a native text annotation as a markup annotation, taking a plain CAnnotation pointer.
 */
using TellevikPDFCore.Interactive.Annotation;

namespace DradaTro.Interactive.Annotation
{
    public unsafe class CTextAnnotationWrap : CMarkupAnnotationWrap
    {
        internal unsafe CTextAnnotationWrap(CAnnotation* nativeObj) : base(nativeObj)
        {
        }
    }
}
