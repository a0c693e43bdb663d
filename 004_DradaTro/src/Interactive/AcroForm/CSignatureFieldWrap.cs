namespace DradaTro.Interactive.AcroForm
{
    public unsafe class CSignatureFieldWrap : CFieldWrap
    {
        internal CSignatureFieldWrap(TellevikPDFCore.Interactive.AcroForm.CField* p_pNativeObj) :
            base(p_pNativeObj)
        {
        }

        public CSignatureFieldWrap(CPDFDocWrap p_pdoc) :
            base(p_pdoc, PDFFieldTypeWrap.ET_FORMFIELD_SIGNATURE)
        {
        }
    }
}
