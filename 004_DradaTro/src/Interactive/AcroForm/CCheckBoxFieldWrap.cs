/*
 * Check-box field wrapper built on CButtonFieldWrap. It either wraps an existing native check box
 * or creates an ET_FORMFIELD_CHECK field for a document, and lets internal code notify
 * subscribers.
 */
using System;
using System.Windows;
using TellevikPDFCore;
using TellevikPDFCore.Interactive.AcroForm;
using DradaTro.Interactive.AcroForm;
using System.Runtime.CompilerServices;

namespace DradaTro.Interactive.AcroForm
{
	//Native:TellevikPDFCore.Interactive.AcroForm.CCheckBoxField
	public class CCheckBoxFieldWrap : CButtonFieldWrap
	{
		public event EventHandler<EventArgs> OnChangeChecked;

		internal unsafe CCheckBoxFieldWrap(CCheckBoxField* p_pNativeObj)
			: base((CButtonField*)p_pNativeObj)
		{
		}

		public CCheckBoxFieldWrap(CPDFDocWrap p_pdoc)
			: base(p_pdoc, PDFFieldTypeWrap.ET_FORMFIELD_CHECK)
		{
		}

		/// <summary>
		/// Handlers receive null as EventArgs. Copying the delegate to a local first keeps a
		/// concurrent unsubscribe from causing a null invocation.
		/// </summary>
		internal void onChangeChecked()
		{
			EventHandler<EventArgs> onChangeChecked = this.OnChangeChecked;
			if (onChangeChecked != null)
			{
				onChangeChecked(this, null);
			}
		}

	}
}
