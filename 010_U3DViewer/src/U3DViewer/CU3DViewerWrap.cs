/*
 * Exports the loaded 3D viewer's content to a file through a native exporter, picking the PRC or
 * U3D exporter type from m_nLoadMode. StartExport creates the exporter on first use, keeps it in
 * m_pcsExporter and passes it the viewer, the export parameters from m_pcsExportParam, the output
 * path and the format and write-mode values. The progress, status and running queries read that
 * same exporter. StopExport stops and destroys the exporter and the parameter object and clears
 * both fields, so the next StartExport builds a new exporter.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace U3DViewer;

public unsafe partial class CU3DViewerWrap : IDisposable
{
	/// <summary>
	/// Returns false when there is no native viewer or the path cannot be copied to unmanaged
	/// memory; otherwise it returns true only when the native start call returns 0. An exporter
	/// left from an earlier call is reused, not recreated.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool StartExport(string strOutFileName, int nSaveFormat, int nWriteMode)
	{
		if (m_nativeObject == null)
		{
			return false;
		}
		char* ptr = Module1.StringToMallocChars(strOutFileName);
		if (ptr == null)
		{
			return false;
		}
		int num = 0;
		switch (m_nLoadMode)
		{
		case 0:
		{
			CKExportPRC* exporter = (CKExportPRC*)m_pcsExporter;
			if (exporter == null)
			{
				// The flag stays false only if the constructor throws, and then the finally block
				// frees the raw allocation; a null allocation simply leaves the exporter null.
				void* obj = Module1.@new(6284u);
				bool flag = false;
				try
				{
					if (obj != null)
					{
						exporter = Module1.PrcExportCtor((CKExportPRC*)obj);
						flag = true;
					}
					else
					{
						exporter = null;
						flag = true;
					}
				}
				finally
				{
					if (!flag)
					{
						Module1.delete(obj, 6284u);
					}
				}
				m_pcsExporter = exporter;
			}
			// m_pcsExportParam is still null here unless RegisterExportModelByID ran before this
			// call.
			num = Module1.PrcExportStart(exporter, m_nativeObject, m_pcsExportParam, ptr, nSaveFormat, nWriteMode);
			break;
		}
		case 1:
		{
			CKExportU3D* exporter = (CKExportU3D*)m_pcsExporter;
			if (exporter == null)
			{
				void* obj = Module1.@new(6284u);
				bool flag = false;
				try
				{
					if (obj != null)
					{
						exporter = Module1.U3DExportCtor((CKExportU3D*)obj);
						flag = true;
					}
					else
					{
						exporter = null;
						flag = true;
					}
				}
				finally
				{
					if (!flag)
					{
						Module1.delete(obj, 6284u);
					}
				}
				m_pcsExporter = exporter;
			}
			num = Module1.U3DExportStart(exporter, m_nativeObject, m_pcsExportParam, ptr, nSaveFormat, nWriteMode);
			break;
		}
		}
		// The unmanaged path copy is freed after the start call, whichever exporter type was used.
		Module1.free(ptr);
		return num == 0;
	}

	/// <summary>
	/// Always returns true. The parameter object is destroyed only inside the exporter check, so
	/// parameters registered without a started export survive this call.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool StopExport()
	{
		void* ptr = m_pcsExporter;
		if (ptr != null)
		{
			if (m_nLoadMode == 0)
			{
				CKExportPRC* ptr2 = (CKExportPRC*)ptr;
				Module1.PrcExportStop(ptr2);
				if (ptr2 != null)
				{
					Module1.PrcExportDtor(ptr2);
					Module1.delete(ptr2, 6284u);
				}
				m_pcsExporter = null;
			}
			else
			{
				CKExportU3D* ptr3 = (CKExportU3D*)ptr;
				Module1.U3DExportStop(ptr3);
				if (ptr3 != null)
				{
					Module1.U3DExportDtor(ptr3);
					Module1.delete(ptr3, 6284u);
				}
				m_pcsExporter = null;
			}
			// After this, models must be registered again before the next StartExport.
			CKExportParam* param = (CKExportParam*)m_pcsExportParam;
			if (param != null)
			{
				Module1.ExportParamDtor(param);
				Module1.delete(param, 28u);
				m_pcsExportParam = null;
			}
		}
		return true;
	}

	/// <summary>
	/// Returns 0 when no exporter exists, for example before StartExport or after StopExport.
	/// </summary>
	public int GetExportPercent()
	{
		void* ptr = m_pcsExporter;
		if (ptr != null)
		{
			if (m_nLoadMode == 0)
			{
				return Module1.PrcExportGetProgress((CKExportPRC*)ptr);
			}
			return Module1.U3DExportGetProgress((CKExportU3D*)ptr);
		}
		return 0;
	}

	public int GetExportLastCode()
	{
		void* ptr = m_pcsExporter;
		if (ptr != null)
		{
			if (m_nLoadMode == 0)
			{
				return Module1.PrcExportGetStatus((CKExportPRC*)ptr);
			}
			return Module1.U3DExportGetStatus((CKExportU3D*)ptr);
		}
		return 0;
	}

	/// <summary>
	/// Returns false when no exporter exists.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool GetExportState()
	{
		void* ptr = m_pcsExporter;
		if (ptr != null)
		{
			if (m_nLoadMode == 0)
			{
				return Module1.PrcExportIsRunning((CKExportPRC*)ptr);
			}
			return Module1.U3DExportIsRunning((CKExportU3D*)ptr);
		}
		return false;
	}

	protected CPDF3DViewer* m_nativeObject;

	protected IntPtr m_hwnd;

	protected IntPtr m_hinstance;

	protected CK3DExportSDK* m_pcsH3DP;

	protected Panel m_pFakeWnd;

	/// <summary>
	/// Typed as void* because it holds either exporter type; m_nLoadMode says which one, with 0
	/// meaning PRC.
	/// </summary>
	protected void* m_pcsExporter;

	protected void* m_pcsExportParam;

	protected int m_nLoadMode;
}
