using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace U3DViewer;

public unsafe partial class CU3DViewerWrap
{
	private void ReleaseResources()
	{
		ReleaseNativeObjects();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches end in ReleaseNativeObjects(), so native cleanup runs either way.
		if (disposing)
		{
			ReleaseResources();
		}
		else
		{
			ReleaseNativeObjects();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	private void ReleaseNativeObjects()
	{
		// The export runs on the viewer, so it stops before the viewer goes.
		StopExport();
		CPDF3DViewer* viewer = m_nativeObject;
		if (viewer != null)
		{
			Module1.ViewerScalarDelete(viewer, 1u);
			m_nativeObject = null;
		}
		CK3DExportSDK* sdk = m_pcsH3DP;
		if (sdk != null)
		{
			Module1.ExportSdkScalarDelete(sdk, 1u);
			m_pcsH3DP = null;
		}
	}
}
