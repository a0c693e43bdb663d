/*
 * Wraps a native movie annotation, taking a plain CAnnotation pointer and adding no members.
 */
using TellevikPDFCore.Interactive.Annotation;

namespace DradaTro.Interactive.Annotation
{
    public unsafe class CMovieAnnotationWrap : CAnnotationWrap
    {
        internal unsafe CMovieAnnotationWrap(CAnnotation* nativeObj) : base(nativeObj)
        {
        }
    }
}
