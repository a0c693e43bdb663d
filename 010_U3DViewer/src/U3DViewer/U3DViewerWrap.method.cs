/*
 * Builds the wrapper and forwards viewer commands to native calls on m_nativeObject. These cover
 * animation, highlight, saving and restoring visibility, and cross-section plane settings, and
 * some values are read directly from fixed byte offsets of the native viewer. The public
 * constructor starts with no native viewer and load mode 1. The protected one stores the window
 * and instance handles. RegisterExportModelByID builds the export parameter object on first use
 * and adds model ids to it, and StartExport later passes that object to the exporter.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;

namespace U3DViewer;

public unsafe partial class CU3DViewerWrap
{
	public CU3DViewerWrap()
	{
		m_hwnd = IntPtr.Zero;
		m_hinstance = IntPtr.Zero;
		m_pFakeWnd = null;
		m_nativeObject = null;
		m_pcsH3DP = null;
		// Mode 1 makes the export methods use the U3D exporter type.
		m_nLoadMode = 1;
		m_pcsExporter = null;
		m_pcsExportParam = null;
	}

	/// <summary>
	/// m_nLoadMode and the export fields are not assigned here, so they keep their default values,
	/// 0 and null; with 0 the export methods take the PRC path.
	/// </summary>
	protected CU3DViewerWrap(IntPtr hwnd, IntPtr hInstance)
	{
		m_hwnd = hwnd;
		m_hinstance = hInstance;
		m_pFakeWnd = null;
		m_nativeObject = null;
		m_pcsH3DP = null;
	}

	public void StartAnimation()
	{
		Module1.ViewerStartAnimation(m_nativeObject);
	}

	public void StopAnimation()
	{
		Module1.ViewerStopAnimation(m_nativeObject);
	}

	public void ResetAnimation()
	{
		Module1.ViewerResetAnimation(m_nativeObject);
	}

	public BitmapSource GetThumbnailImage()
	{
		// Renders first so the snapshot taken next shows the current frame.
		Render(true);
		return GetSnapshot();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsPickable()
	{
		// Reads one byte at offset 152 of the native viewer; any nonzero value gives true.
		return *(byte*)((nint)m_nativeObject + 152) != 0;
	}

	public void ResetHighlight()
	{
		Module1.ViewerResetHighlight(m_nativeObject);
	}

	public float GetBoundingRadius()
	{
		CPDF3DViewer* nativeObject = m_nativeObject;
		// Returns 0 when no native viewer exists; otherwise it returns the float stored at offset
		// 300.
		if (nativeObject == null)
		{
			return 0f;
		}
		return *(float*)((nint)nativeObject + 300);
	}

	public ETGlobalErrorNumWrap GetLastError()
	{
		// The int at offset 340 of the native viewer is cast straight to the wrapper enum.
		return (ETGlobalErrorNumWrap)(*(int*)((nint)m_nativeObject + 340));
	}

	public void SaveCurrentVisible()
	{
		Module1.ViewerSaveVisible(m_nativeObject);
	}

	public void RestoreSavedVisible()
	{
		Module1.ViewerRestoreVisible(m_nativeObject);
	}

	public System.Drawing.Color GetBackColor()
	{
		// The back color is the top color of the background.
		return GetBackTopColor();
	}

	public void SetCrossSectionType(ETCrossSectionPlaneTypeWrap planeMode)
	{
		// Every cross-section accessor works on the object ViewerGetClippingPlane returns for the native viewer.
		Module1.ClipSetPlaneType(Module1.ViewerGetClippingPlane(m_nativeObject), (ETCrossSectionPlaneType)planeMode);
	}

	public ETCrossSectionPlaneTypeWrap GetCrossSectionType()
	{
		return (ETCrossSectionPlaneTypeWrap)Module1.ClipGetPlaneType(Module1.ViewerGetClippingPlane(m_nativeObject));
	}

	public void SetCrossSectionOffset(int percent)
	{
		Module1.ClipSetOffset(Module1.ViewerGetClippingPlane(m_nativeObject), percent);
	}

	public int GetCrossSectionOffset()
	{
		return Module1.ClipGetOffset(Module1.ViewerGetClippingPlane(m_nativeObject));
	}

	public void SetCrossSectionTilt1(int degree)
	{
		Module1.ClipSetTilt1(Module1.ViewerGetClippingPlane(m_nativeObject), degree);
	}

	public int GetCrossSectionTilt1()
	{
		return Module1.ClipGetTilt1(Module1.ViewerGetClippingPlane(m_nativeObject));
	}

	public void SetCrossSectionTilt2(int degree)
	{
		Module1.ClipSetTilt2(Module1.ViewerGetClippingPlane(m_nativeObject), degree);
	}

	public int GetCrossSectionTilt2()
	{
		return Module1.ClipGetTilt2(Module1.ViewerGetClippingPlane(m_nativeObject));
	}

	public void SetCrossSectionShowIntersections([MarshalAs(UnmanagedType.U1)] bool bShow)
	{
		Module1.ClipSetShowIntersections(Module1.ViewerGetClippingPlane(m_nativeObject), bShow);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool GetCrossSectionShowIntersections()
	{
		return Module1.ClipGetShowIntersections(Module1.ViewerGetClippingPlane(m_nativeObject));
	}

	public void SetCrossSectionShowPlane([MarshalAs(UnmanagedType.U1)] bool bShow)
	{
		Module1.ClipSetShowPlane(Module1.ViewerGetClippingPlane(m_nativeObject), bShow);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool GetCrossSectionShowPlane()
	{
		return Module1.ClipGetShowPlane(Module1.ViewerGetClippingPlane(m_nativeObject));
	}

	public void SetCrossSectionPlaneAlpha(float alpha)
	{
		Module1.ClipSetPlaneAlpha(Module1.ViewerGetClippingPlane(m_nativeObject), alpha);
	}

	public float GetCrossSectionPlaneAlpha()
	{
		return Module1.ClipGetPlaneAlpha(Module1.ViewerGetClippingPlane(m_nativeObject));
	}

	/// <summary>
	/// Always returns true. The first call creates the parameter object and later calls reuse it,
	/// so ids accumulate until StopExport destroys it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool RegisterExportModelByID(int nModelID, [MarshalAs(UnmanagedType.U1)] bool bStart)
	{
		void* ptr = m_pcsExportParam;
		CKExportParam* ptr2;
		if (ptr == null)
		{
			// As with the exporter, the flag stays false only if the constructor throws, and then
			// the raw allocation is freed.
			void* obj = Module1.@new(28u);
			bool flag = false;
			try
			{
				if (obj != null)
				{
					ptr2 = Module1.ExportParamCtor((CKExportParam*)obj);
					flag = true;
				}
				else
				{
					ptr2 = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete(obj, 28u);
				}
			}
			m_pcsExportParam = ptr2;
		}
		else
		{
			ptr2 = (CKExportParam*)ptr;
		}
		// bStart is passed through unchanged with the model id.
		Module1.ExportParamRegisterModel(ptr2, nModelID, bStart);
		return true;
	}
}
