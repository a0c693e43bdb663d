using System.Runtime.InteropServices;

namespace U3DViewer;

/// <summary>
/// A node of the viewer's model tree. The viewer owns the node; the wrapper lives no longer than
/// the CU3DViewerWrap it came from. Flags: visible +0, highlighted +1; full name (wchar_t*) +8.
/// </summary>
public unsafe class CU3DNodeWrap
{
	internal CPDF3DNode* m_nativeObject;

	internal CU3DNodeWrap(CPDF3DNode* node)
	{
		m_nativeObject = node;
	}

	public void SetHighlighted([MarshalAs(UnmanagedType.U1)] bool bHighlighted)
	{
		((byte*)m_nativeObject)[1] = bHighlighted ? (byte)1 : (byte)0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsHighlighted()
	{
		return ((byte*)m_nativeObject)[1] != 0;
	}

	public string GetFullName()
	{
		return new string(*(char**)((byte*)m_nativeObject + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsVisible()
	{
		return ((byte*)m_nativeObject)[0] != 0;
	}

	public void SetVisible([MarshalAs(UnmanagedType.U1)] bool bVisible)
	{
		((byte*)m_nativeObject)[0] = bVisible ? (byte)1 : (byte)0;
	}
}
