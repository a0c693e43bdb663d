/*
 * Wraps a native CRenditionTree pointer; Destruct and both Dispose branches each end in
 * ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using TellevikPDFCore.Interactive.Multimedia;

namespace DradaTro.Interactive.Multimedia;

public partial class CRenditionTreeWrap : IDisposable
{
	internal unsafe CRenditionTree* m_pNativeObj;

	private unsafe void Destruct()
	{
		ReleaseNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseNative();
			return;
		}
		ReleaseNative();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		// Stops the runtime from finalizing this object, since the native object has already been
		// released.
		GC.SuppressFinalize(this);
	}
}
