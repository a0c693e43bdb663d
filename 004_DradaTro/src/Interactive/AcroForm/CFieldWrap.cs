using TellevikPDFCore.Interactive.Annotation;
using TellevikPDFCore.Interactive.AcroForm;
using WeltaNo;

namespace DradaTro.Interactive.AcroForm
{
    public class CFieldWrap : Annotation.CWidgetAnnotationWrap
    {
        /// <summary>
        /// A field is handed to the base as a widget annotation pointer.
        /// </summary>
        unsafe internal CFieldWrap(CField* p_pField)
            : base((CAnnotation*)p_pField)
        {

        }
    }
}
