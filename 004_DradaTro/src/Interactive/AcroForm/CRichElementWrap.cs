/*
 * Disposable wrapper around a native rich element pointer that reports whether the element is a
 * string by reading a flag byte straight from native memory. Both constructors leave m_bMustFree
 * false, and both dispose paths call ReleaseResources.
 */
using System;
using TellevikPDFCore;
using TellevikPDFCore.Interactive.AcroForm;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DradaTro.Interactive.AcroForm
{
	//Native:TellevikPDFCore.Interactive.AcroForm.CRichElement
	public partial class CRichElementWrap : IDisposable
	{
		internal unsafe CRichElement* m_nativeObj;

		internal bool m_bMustFree;

		internal unsafe CRichElementWrap(CRichElement* p_nativeObj)
		{
			this.m_nativeObj = p_nativeObj;
			this.m_bMustFree = false;
		}

		internal unsafe CRichElementWrap()
		{
			this.m_nativeObj = null;
			this.m_bMustFree = false;
		}

		private void DisposeManaged()
		{
			this.ReleaseResources();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsString()
		{
			// Reads the signed byte at offset 4 of the native object, and any nonzero value counts
			// as a string. m_nativeObj must be non-null here, but the parameterless constructor
			// leaves it null.
			bool isString = *((sbyte*)this.m_nativeObj + 4) != 0;
			// Keeps the wrapper reachable until the native read has finished.
			GC.KeepAlive(this);
			return isString;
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
