/*
 * Thin wrapper over a native button field that hands either an existing native pointer or a
 * document and field type up to CFieldWrap.
 */
using TellevikPDFCore;
using TellevikPDFCore.Interactive.AcroForm;
using DradaTro.Base;

namespace DradaTro.Interactive.AcroForm
{
	//Native:TellevikPDFCore.Interactive.AcroForm.CButtonField
	public class CButtonFieldWrap : CFieldWrap
	{
		internal unsafe CButtonFieldWrap(CButtonField* p_pNativeObj)
			: base((CField*)p_pNativeObj)
		{
		}

		internal CButtonFieldWrap(CPDFDocWrap p_pdoc, PDFFieldTypeWrap p_etType)
			: base(p_pdoc, p_etType)
		{
		}

	}
}
