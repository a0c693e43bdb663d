/*
 * Wraps a native list box field, either adopting an existing native pointer or having the
 * choice-field base create a list field for a document.
 */
namespace DradaTro.Interactive.AcroForm
{
    public unsafe class CListBoxFieldWrap : CChoiceFieldWrap
    {
        internal CListBoxFieldWrap(TellevikPDFCore.Interactive.AcroForm.CListBoxField* p_pNativeObj) :
            base((TellevikPDFCore.Interactive.AcroForm.CChoiceField*)p_pNativeObj)
        {
        }

        /// <summary>
        /// 创建列表域
        /// </summary>
        public CListBoxFieldWrap(CPDFDocWrap p_pdoc) :
            base(p_pdoc, PDFFieldTypeWrap.ET_FORMFIELD_LIST)
        {
        }
    }
}
