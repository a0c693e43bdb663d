/*
 * Wraps a native push button field, either adopting an existing pointer or having the button-field
 * base create one for a document.
 */
namespace DradaTro.Interactive.AcroForm
{
    /// <summary>
    /// 按钮域
    /// </summary>
    public unsafe class CPushButtonFieldWrap : CButtonFieldWrap
    {
        /// <summary>
        /// The pointer is upcast because the base constructor takes a button field.
        /// </summary>
        internal CPushButtonFieldWrap(TellevikPDFCore.Interactive.AcroForm.CPushButtonField* p_pNativeObj) :
            base((TellevikPDFCore.Interactive.AcroForm.CButtonField*)p_pNativeObj)
        {
           
        }

        /// <summary>
        /// 创建按钮域
        /// </summary>
        public CPushButtonFieldWrap(CPDFDocWrap p_pdoc) :
            base(p_pdoc,PDFFieldTypeWrap.ET_FORMFIELD_BUTTON)
        {
            
        }
    }
}
