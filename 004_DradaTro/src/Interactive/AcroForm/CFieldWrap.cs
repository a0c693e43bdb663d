/*
 * Wraps a native form field as a widget annotation, casting its pointer to CAnnotation*.
 */
using TellevikPDFCore.Interactive.Annotation;
using TellevikPDFCore.Interactive.AcroForm;

namespace DradaTro.Interactive.AcroForm
{
    public partial class CFieldWrap : Annotation.CWidgetAnnotationWrap
    {
        unsafe internal CFieldWrap(CField* p_pField)
            : base((CAnnotation*)p_pField)
        {

        }
    }
}
