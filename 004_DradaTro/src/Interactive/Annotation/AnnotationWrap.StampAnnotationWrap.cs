/*
 * Wraps a native stamp annotation as a markup annotation, taking a plain CAnnotation pointer.
 */
using TellevikPDFCore.Interactive.Annotation;

namespace DradaTro.Interactive.Annotation
{
    public unsafe class CStampAnnotationWrap : CMarkupAnnotationWrap
    {
        internal unsafe CStampAnnotationWrap(CAnnotation* nativeObj) : base(nativeObj)
        {
        }
    }
}
