using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace U3DViewer;

public unsafe partial class CU3DViewerWrap
{
	private void ReleaseResources()
	{
		bal();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches end in bal(), so native cleanup runs either way.
		if (disposing)
		{
			ReleaseResources();
		}
		else
		{
			bal();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
