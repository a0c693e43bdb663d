/*
 * Wraps a native watermark annotation directly on the annotation base, not as a markup annotation.
 */
using TellevikPDFCore.Interactive.Annotation;

namespace DradaTro.Interactive.Annotation
{
    public unsafe class CWatermarkAnnotationWrap : CAnnotationWrap
    {
        internal unsafe CWatermarkAnnotationWrap(CAnnotation* nativeObj) : base(nativeObj)
        {
        }
    }
}
