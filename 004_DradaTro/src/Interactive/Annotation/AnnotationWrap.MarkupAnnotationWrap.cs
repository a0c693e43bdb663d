/*
 * Base for markup annotation wrappers; its protected parameterless constructor lets subclasses
 * omit a native pointer.
 */
using TellevikPDFCore.Interactive.Annotation;

namespace DradaTro.Interactive.Annotation
{
    public unsafe class CMarkupAnnotationWrap : CAnnotationWrap
    {
        internal unsafe CMarkupAnnotationWrap(CAnnotation* nativeObj) : base(nativeObj)
        {
        }
        protected CMarkupAnnotationWrap()
        {
        }
    }
}
