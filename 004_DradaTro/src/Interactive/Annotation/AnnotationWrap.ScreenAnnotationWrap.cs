/*
 * Wraps a native screen annotation; the internal constructor accepts a plain CAnnotation pointer
 * and forwards it.
 */
using TellevikPDFCore.Interactive.Annotation;

namespace DradaTro.Interactive.Annotation
{
    public unsafe class CScreenAnnotationWrap : CAnnotationWrap
    {
        internal unsafe CScreenAnnotationWrap(CAnnotation* nativeObj) : base(nativeObj)
        {
        }
    }
}
