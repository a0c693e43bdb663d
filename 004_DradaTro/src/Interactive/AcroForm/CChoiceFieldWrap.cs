/*
 * Choice field wrapper over CFieldWrap. Its public constructor takes the field type, so subclasses
 * such as the combo box choose their own kind.
 */
using TellevikPDFCore;
using TellevikPDFCore.Interactive.AcroForm;
using DradaTro.Base;

namespace DradaTro.Interactive.AcroForm
{
	//Native:TellevikPDFCore.Interactive.AcroForm.CChoiceField
	public class CChoiceFieldWrap : CFieldWrap
	{
		internal unsafe CChoiceFieldWrap(CChoiceField* p_pNativeObj)
			: base((CField*)p_pNativeObj)
		{
		}

		public CChoiceFieldWrap(CPDFDocWrap p_pdoc, PDFFieldTypeWrap p_etType)
			: base(p_pdoc, p_etType)
		{
		}

    }
}
