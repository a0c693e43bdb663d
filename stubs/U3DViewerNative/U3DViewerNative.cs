// Stand-in for the native PDF 3D viewer that CU3DViewerWrap drives (CPDF3DViewer with its U3D and
// PRC Win32 viewers, its clipping plane and scene nodes, and the EVRETO material type), which is
// not in the tree. It renders nothing: it keeps the state it is given (cross-section, animation,
// node visibility and highlight) so that what is set reads back, and it lists the group and
// model nodes of a U3D stream from its node blocks (ECMA-363); a PRC stream gives no nodes.
//
// Viewer block (the wrapper reads +152 pickable, +300 bounding radius, +340 last error): +8 copy
// of the 3D stream, +16 its length, +20 animation playing, +24 animation frame, +32 node array,
// +40 node count, +44 background ARGB, +48 clipping plane (48 bytes: type, offset percent, tilt 1,
// tilt 2 at +0..+12, show intersections +16, show plane +17, vectors +20 and +32, alpha +44),
// +96 window. Node block: visible +0, highlighted +1, saved visible +2, name +8, parent +16.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace U3DViewer
{
    public static unsafe class U3DViewerNative
    {
        /// <summary>
        /// The native viewer for a 3D stream (U3D or PRC, told by its first bytes) on a window, for
        /// CU3DViewerWrap.m_nativeObject; null for any other stream.
        /// </summary>
        public static CPDF3DViewer* Create(byte[] stream, IntPtr hwnd, IntPtr hinstance)
        {
            CPDF3DViewer* viewer;
            if (stream == null || stream.Length < 4)
            {
                return null;
            }
            if (stream[0] == 'U' && stream[1] == '3' && stream[2] == 'D' && stream[3] == 0)
            {
                viewer = (CPDF3DViewer*)Module1.U3DViewer2Ctor((CU3DWin32Viewer2*)Module1.@new(672u), (HWND__*)hwnd.ToPointer(), (HINSTANCE__*)hinstance.ToPointer());
            }
            else if (stream[0] == 'P' && stream[1] == 'R' && stream[2] == 'C')
            {
                viewer = (CPDF3DViewer*)Module1.PrcViewerCtor((CPRCWin32Viewer*)Module1.@new(504u), (HWND__*)hwnd.ToPointer(), (HINSTANCE__*)hinstance.ToPointer());
            }
            else
            {
                return null;
            }
            byte* copy = (byte*)Module1.@new((uint)stream.Length);
            Marshal.Copy(stream, 0, (IntPtr)copy, stream.Length);
            *(byte**)((byte*)viewer + 8) = copy;
            *(int*)((byte*)viewer + 16) = stream.Length;
            if (stream[0] == 'U')
            {
                Module1.LoadU3DNodes(viewer, stream);
            }
            return viewer;
        }

        /// <summary>
        /// The nodes whose parent is the given node, or the top nodes for null, in stream order.
        /// </summary>
        public static List<CU3DNodeWrap> GetChildNodes(CPDF3DViewer* viewer, CU3DNodeWrap parent)
        {
            List<CU3DNodeWrap> result = new List<CU3DNodeWrap>();
            CPDF3DNode** nodes = *(CPDF3DNode***)((byte*)viewer + 32);
            for (int i = 0; i < *(int*)((byte*)viewer + 40); i++)
            {
                if (*(CPDF3DNode**)((byte*)nodes[i] + 16) == (parent == null ? null : parent.m_nativeObject))
                {
                    result.Add(new CU3DNodeWrap(nodes[i]));
                }
            }
            return result;
        }
    }

    public unsafe partial class CU3DViewerWrap
    {
        /// <summary>
        /// Draws the next frame: a playing animation moves on by one frame.
        /// </summary>
        public void Render([MarshalAs(UnmanagedType.U1)] bool bForce)
        {
            CPDF3DViewer* viewer = m_nativeObject;
            if (viewer != null && *(int*)((byte*)viewer + 20) != 0)
            {
                *(int*)((byte*)viewer + 24) = *(int*)((byte*)viewer + 24) + 1;
            }
        }

        /// <summary>
        /// The viewer's window as a bitmap, which the stand-in fills with the background; null
        /// without a viewer or a sized window.
        /// </summary>
        public BitmapSource GetSnapshot()
        {
            CPDF3DViewer* viewer = m_nativeObject;
            Control window = viewer == null ? null : Control.FromHandle(*(IntPtr*)((byte*)viewer + 96));
            if (window == null || window.Width <= 0 || window.Height <= 0)
            {
                return null;
            }
            System.Drawing.Color back = GetBackTopColor();
            byte[] pixels = new byte[window.Width * window.Height * 4];
            for (int i = 0; i < pixels.Length; i += 4)
            {
                pixels[i] = back.B;
                pixels[i + 1] = back.G;
                pixels[i + 2] = back.R;
                pixels[i + 3] = back.A;
            }
            return BitmapSource.Create(window.Width, window.Height, 96.0, 96.0, PixelFormats.Bgra32, null, pixels, window.Width * 4);
        }

        public System.Drawing.Color GetBackTopColor()
        {
            return System.Drawing.Color.FromArgb(*(int*)((byte*)m_nativeObject + 44));
        }
    }
}

internal partial class Module1
{
    internal static unsafe partial CU3DWin32Viewer2* U3DViewer2Ctor(CU3DWin32Viewer2* p0, HWND__* p1, HINSTANCE__* p2)
    {
        Module1.ViewerCtor(p0, 672u, p1);
        return p0;
    }

    internal static unsafe partial CPRCWin32Viewer* PrcViewerCtor(CPRCWin32Viewer* p0, HWND__* p1, HINSTANCE__* p2)
    {
        Module1.ViewerCtor(p0, 504u, p1);
        return p0;
    }

    private static unsafe void ViewerCtor(void* self, uint size, HWND__* hwnd)
    {
        NativeMemory.Clear(self, size);
        // White background.
        *(uint*)((byte*)self + 44) = uint.MaxValue;
        *(HWND__**)((byte*)self + 96) = hwnd;
    }

    internal static unsafe void* ViewerScalarDelete(CPDF3DViewer* self, uint flags)
    {
        CPDF3DNode** nodes = *(CPDF3DNode***)((byte*)self + 32);
        for (int i = 0; i < *(int*)((byte*)self + 40); i++)
        {
            Module1.Pdf3DNodeDtor(nodes[i]);
            Module1.delete(nodes[i], 24u);
        }
        Module1.delete(nodes);
        Module1.delete(*(void**)((byte*)self + 8));
        if ((flags & 1u) != 0u)
        {
            Module1.delete(self);
        }
        return self;
    }

    /// <summary>
    /// Each block: type, data size, metadata size, then data and metadata, each padded to 4 bytes.
    /// A group (0xFFFFFF21) or model (0xFFFFFF22) node block starts with its name and its parents
    /// (count, then name and 4x4 transform each); a node takes its first parent, "" being the world.
    /// </summary>
    internal static unsafe void LoadU3DNodes(CPDF3DViewer* viewer, byte[] s)
    {
        List<string> names = new List<string>();
        List<string> parents = new List<string>();
        try
        {
            for (long pos = 0; pos + 12 <= s.Length; pos += 12 + ((BitConverter.ToUInt32(s, (int)pos + 4) + 3L) & ~3L) + ((BitConverter.ToUInt32(s, (int)pos + 8) + 3L) & ~3L))
            {
                int block = (int)pos;
                uint type = BitConverter.ToUInt32(s, block);
                if (type == 0xFFFFFF21u || type == 0xFFFFFF22u)
                {
                    int length = BitConverter.ToUInt16(s, block + 12);
                    int parent = block + 14 + length;
                    names.Add(Encoding.UTF8.GetString(s, block + 14, length));
                    parents.Add(BitConverter.ToUInt32(s, parent) == 0u ? "" : Encoding.UTF8.GetString(s, parent + 6, BitConverter.ToUInt16(s, parent + 4)));
                }
            }
        }
        catch (ArgumentException)
        {
            // A stream cut short keeps the nodes read so far.
            *(int*)((byte*)viewer + 340) = (int)U3DViewer.ETGlobalErrorNumWrap.FileError;
        }
        CPDF3DNode** nodes = (CPDF3DNode**)Module1.@new((uint)(names.Count * sizeof(void*)));
        for (int i = 0; i < names.Count; i++)
        {
            nodes[i] = Module1.Pdf3DNodeCtor((CPDF3DNode*)Module1.@new(24u));
            *(char**)((byte*)nodes[i] + 8) = Module1.StringToMallocChars(names[i]);
        }
        for (int i = 0; i < names.Count; i++)
        {
            int parent = names.IndexOf(parents[i]);
            *(CPDF3DNode**)((byte*)nodes[i] + 16) = parent < 0 ? null : nodes[parent];
        }
        *(CPDF3DNode***)((byte*)viewer + 32) = nodes;
        *(int*)((byte*)viewer + 40) = names.Count;
    }

    internal static unsafe partial CPDF3DNode* Pdf3DNodeCtor(CPDF3DNode* p0)
    {
        NativeMemory.Clear(p0, 24u);
        ((byte*)p0)[0] = 1;
        ((byte*)p0)[2] = 1;
        return p0;
    }

    internal static unsafe partial CPDF3DNode* Pdf3DNodeDtor(CPDF3DNode* p0)
    {
        Module1.free(*(char**)((byte*)p0 + 8));
        return p0;
    }

    // Copies one node flag into another for every node; a negative source clears the flag.
    private static unsafe void CopyNodeFlag(CPDF3DViewer* viewer, int from, int to)
    {
        CPDF3DNode** nodes = *(CPDF3DNode***)((byte*)viewer + 32);
        for (int i = 0; i < *(int*)((byte*)viewer + 40); i++)
        {
            ((byte*)nodes[i])[to] = from < 0 ? (byte)0 : ((byte*)nodes[i])[from];
        }
    }

    // Save the visibility of every node.
    internal static unsafe partial void ViewerSaveVisible(CPDF3DViewer* p0)
    {
        Module1.CopyNodeFlag(p0, 0, 2);
    }

    // Restore the saved visibility.
    internal static unsafe partial void ViewerRestoreVisible(CPDF3DViewer* p0)
    {
        Module1.CopyNodeFlag(p0, 2, 0);
    }

    // Clear every highlight.
    internal static unsafe partial void ViewerResetHighlight(CPDF3DViewer* p0)
    {
        Module1.CopyNodeFlag(p0, -1, 1);
    }

    // Start, stop and rewind the animation.
    internal static unsafe partial void ViewerStartAnimation(CPDF3DViewer* p0)
    {
        *(int*)((byte*)p0 + 20) = 1;
    }

    internal static unsafe partial void ViewerStopAnimation(CPDF3DViewer* p0)
    {
        *(int*)((byte*)p0 + 20) = 0;
    }

    internal static unsafe partial void ViewerResetAnimation(CPDF3DViewer* p0)
    {
        *(int*)((byte*)p0 + 24) = 0;
    }

    // The stand-in has no camera, so no view is applied.
    internal static unsafe partial bool ViewerApplyView(CPDF3DViewer* p0, CPDF3DView* p1, float p2, float p3, bool p4)
    {
        return false;
    }

    internal static unsafe partial CClippingPlane* ViewerGetClippingPlane(CPDF3DViewer* p0)
    {
        return (CClippingPlane*)((byte*)p0 + 48);
    }

    internal static unsafe partial void ClipSetPlaneType(CClippingPlane* p0, ETCrossSectionPlaneType p1)
    {
        *(ETCrossSectionPlaneType*)p0 = p1;
    }

    internal static unsafe partial ETCrossSectionPlaneType ClipGetPlaneType(CClippingPlane* p0)
    {
        return *(ETCrossSectionPlaneType*)p0;
    }

    internal static unsafe partial void ClipSetOffset(CClippingPlane* p0, int p1)
    {
        *(int*)((byte*)p0 + 4) = p1;
    }

    internal static unsafe partial int ClipGetOffset(CClippingPlane* p0)
    {
        return *(int*)((byte*)p0 + 4);
    }

    internal static unsafe partial void ClipSetTilt1(CClippingPlane* p0, int p1)
    {
        *(int*)((byte*)p0 + 8) = p1;
    }

    internal static unsafe partial int ClipGetTilt1(CClippingPlane* p0)
    {
        return *(int*)((byte*)p0 + 8);
    }

    internal static unsafe partial void ClipSetTilt2(CClippingPlane* p0, int p1)
    {
        *(int*)((byte*)p0 + 12) = p1;
    }

    internal static unsafe partial int ClipGetTilt2(CClippingPlane* p0)
    {
        return *(int*)((byte*)p0 + 12);
    }

    internal static unsafe partial void ClipSetShowIntersections(CClippingPlane* p0, bool p1)
    {
        *(bool*)((byte*)p0 + 16) = p1;
    }

    internal static unsafe partial bool ClipGetShowIntersections(CClippingPlane* p0)
    {
        return *(bool*)((byte*)p0 + 16);
    }

    internal static unsafe partial void ClipSetShowPlane(CClippingPlane* p0, bool p1)
    {
        *(bool*)((byte*)p0 + 17) = p1;
    }

    internal static unsafe partial bool ClipGetShowPlane(CClippingPlane* p0)
    {
        return *(bool*)((byte*)p0 + 17);
    }

    internal static unsafe partial void ClipSetVector1(CClippingPlane* p0, IFXVector3* p1)
    {
        *(IFXVector3*)((byte*)p0 + 20) = *p1;
    }

    internal static unsafe partial IFXVector3* ClipGetVector1(CClippingPlane* p0, IFXVector3* p1)
    {
        *p1 = *(IFXVector3*)((byte*)p0 + 20);
        return p1;
    }

    internal static unsafe partial void ClipSetVector2(CClippingPlane* p0, IFXVector3* p1)
    {
        *(IFXVector3*)((byte*)p0 + 32) = *p1;
    }

    internal static unsafe partial IFXVector3* ClipGetVector2(CClippingPlane* p0, IFXVector3* p1)
    {
        *p1 = *(IFXVector3*)((byte*)p0 + 32);
        return p1;
    }

    internal static unsafe partial void ClipSetPlaneAlpha(CClippingPlane* p0, float p1)
    {
        *(float*)((byte*)p0 + 44) = p1;
    }

    internal static unsafe partial float ClipGetPlaneAlpha(CClippingPlane* p0)
    {
        return *(float*)((byte*)p0 + 44);
    }

    // EVRETO material records: copied whole; the texture part holds nothing to release.
    internal static unsafe EVRETO.SKMaterialDesc* MaterialDescCopyCtor(EVRETO.SKMaterialDesc* self, EVRETO.SKMaterialDesc* other)
    {
        *self = *other;
        return self;
    }

    internal static unsafe void TextureDescDtor(EVRETO.SKTextureDesc* self)
    {
    }
}
