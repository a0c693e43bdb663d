/*
 * Widget annotation wrapper whose internal constructor forwards a native annotation pointer and
 * whose protected one takes none.
 */
using TellevikPDFCore.Interactive.Annotation;


namespace DradaTro.Interactive.Annotation
{
    public class CWidgetAnnotationWrap : CAnnotationWrap
    {
        unsafe internal CWidgetAnnotationWrap(CAnnotation* nativeObj)
            : base(nativeObj)
        {
        }

        protected CWidgetAnnotationWrap()
        {
        }
    }
}
