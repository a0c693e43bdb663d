/*
 * Base of the squiggly, strike-out and underline wrappers; its protected parameterless constructor
 * lets subclasses omit a native pointer.
 */
using TellevikPDFCore.Interactive.Annotation;

namespace DradaTro.Interactive.Annotation
{
    public unsafe class CTextMarkupAnnotationWrap : CMarkupAnnotationWrap
    {
        internal unsafe CTextMarkupAnnotationWrap(CAnnotation* nativeObj) : base(nativeObj)
        {
        }
        protected CTextMarkupAnnotationWrap()
        {
        }
    }
}
