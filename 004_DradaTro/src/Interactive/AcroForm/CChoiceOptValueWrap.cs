/*
 * Disposable wrapper holding a raw pointer to a native choice option value. Explicit Dispose goes
 * through DisposeManaged and suppresses finalization, while Dispose(false) goes straight to
 * ReleaseResources.
 */
using System;
using TellevikPDFCore;
using TellevikPDFCore.Interactive.AcroForm;
using DradaTro.Base;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DradaTro.Interactive.AcroForm
{
	//Native:TellevikPDFCore.Interactive.AcroForm.CChoiceOptValue
	public partial class CChoiceOptValueWrap : IDisposable
	{
		internal unsafe CChoiceOptValue* m_nativeObj;

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DisposeManaged();
			}
			else
			{
				this.ReleaseResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

	}
}
