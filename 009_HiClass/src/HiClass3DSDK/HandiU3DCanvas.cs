using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

using HiClass;
using U3DViewer;

namespace HiClass3DSDK
{
    /// <summary>
    /// The 3D viewer of one activated 3D annotation. The viewer draws into a window that is never
    /// shown (a WinForms Panel); each frame is taken as a snapshot of the panel's size and shown in
    /// the control's Image.
    /// </summary>
    public unsafe class HandiU3DCanvas : CU3DViewerWrap
    {
        Image m_image = null;

        // The instance handle is passed as zero, as for the engine's own 3D viewers.
        public HandiU3DCanvas(System.Windows.Forms.Panel p_fakeWnd, Image p_image)
            : base(p_fakeWnd.Handle, IntPtr.Zero)
        {
            m_pFakeWnd = p_fakeWnd;
            m_image = p_image;
        }

        /// <summary>
        /// Creates the viewer for a U3D or PRC stream; false for anything else. A U3D stream is
        /// exported as U3D, a PRC stream as PRC.
        /// </summary>
        public bool Load(byte[] p_stream3D)
        {
            m_nativeObject = U3DViewerNative.Create(p_stream3D, m_hwnd, m_hinstance);
            if (m_nativeObject == null)
                return false;
            if (p_stream3D[0] == 'U')
                m_nLoadMode = 1;
            return true;
        }

        /// <summary>
        /// Draws the next frame and shows it.
        /// </summary>
        public void Render()
        {
            m_image.Source = GetThumbnailImage();
        }

        /// <summary>
        /// The current frame for printing; null without a viewer.
        /// </summary>
        public BitmapSource GetPrintBitmapSource()
        {
            return GetThumbnailImage();
        }

        /// <summary>
        /// The model tree under a node (the whole tree for null), each node showing its full name.
        /// </summary>
        public List<Handi3DModelNode> GetModelTree(CU3DNodeWrap p_parent)
        {
            List<Handi3DModelNode> nodes = new List<Handi3DModelNode>();
            foreach (CU3DNodeWrap u3dNode in U3DViewerNative.GetChildNodes(m_nativeObject, p_parent))
            {
                Handi3DModelNode node = new Handi3DModelNode(u3dNode.GetFullName(), u3dNode, this);
                node.Children.AddRange(GetModelTree(u3dNode));
                nodes.Add(node);
            }
            return nodes;
        }
    }
}
