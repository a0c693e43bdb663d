/*
 * Disposable wrapper holding a raw pointer to a native 3D markup object. Dispose(true) and
 * Dispose(false) both call ReleaseResources, and the public Dispose also suppresses finalization.
 */
using System;
using TellevikPDFCore;
using TellevikPDFCore.Interactive.ThreeD;
using DradaTro.Base;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DradaTro.Interactive.ThreeD
{
	//Native:TellevikPDFCore.Interactive.ThreeD.C3DMarkup
	public partial class C3DMarkupWrap : IDisposable
	{
		internal unsafe C3DMarkup* m_pNativeObj;

		private void DisposeManaged()
		{
			this.ReleaseResources();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseResources();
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
