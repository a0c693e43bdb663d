/*
 * Combo box field wrapper that either wraps an existing native combo box or creates an
 * ET_FORMFIELD_COMBO field for a document through CChoiceFieldWrap.
 */
using TellevikPDFCore;
using TellevikPDFCore.Interactive.AcroForm;
using DradaTro.Base;

namespace DradaTro.Interactive.AcroForm
{
	//Native:TellevikPDFCore.Interactive.AcroForm.CComboBoxField
	public class CComboFieldWrap : CChoiceFieldWrap
	{
		internal unsafe CComboFieldWrap(CComboBoxField* p_pNativeObj)
			: base((CChoiceField*)p_pNativeObj)
		{
		}

		public CComboFieldWrap(CPDFDocWrap p_pdoc)
			: base(p_pdoc, PDFFieldTypeWrap.ET_FORMFIELD_COMBO)
		{
		}

	}
}
