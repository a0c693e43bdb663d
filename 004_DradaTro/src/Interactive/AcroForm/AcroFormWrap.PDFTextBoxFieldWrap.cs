/*
 * Wraps a native text box form field. One constructor adopts an existing native field; the other
 * passes a document and the text field type to the base.
 */
using TellevikPDFCore.Graphics.Font;
using TellevikPDFCore.Interactive.AcroForm;
using TellevikPDFCore.Interactive.Annotation;
using DradaTro.Interactive.Annotation;

namespace DradaTro.Interactive.AcroForm
{
    public unsafe class CTextBoxFieldWrap : CFieldWrap
    {
        internal unsafe CTextBoxFieldWrap(CTextBoxField* p_pNativeObj) : base((CField*)p_pNativeObj)
        {
        }

        public CTextBoxFieldWrap(CPDFDocWrap p_pdoc)
            : base(p_pdoc, PDFFieldTypeWrap.ET_FORMFIELD_TEXT)
        {
        }
    }

}
