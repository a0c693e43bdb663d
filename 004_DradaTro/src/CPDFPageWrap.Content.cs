using System;
using System.Drawing;
using TellevikPDFCore;
using TellevikPDFCore.Graphics.Drawing;
using DradaTro.Interactive.Annotation;

namespace DradaTro
{
    public partial class CPDFPageWrap
    {
        internal unsafe CPDFPageWrap(CPDFPage* nativeObj)
        {
            m_nativeObj = nativeObj;
        }

        internal static unsafe CPDFPageWrap CreateWrap(CPDFPage* nativeObj)
        {
            return nativeObj == null ? null : new CPDFPageWrap(nativeObj);
        }

        /// <summary>
        /// The page's content stream, decoded.
        /// </summary>
        public unsafe byte[] GetContent()
        {
            byte[] content = m_nativeObj->GetContent();
            GC.KeepAlive(this);
            return content;
        }

        public unsafe void SetContent(byte[] p_content)
        {
            m_nativeObj->SetContent(p_content);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Draws the image file over the crop box, above the page's content.
        /// </summary>
        public unsafe void DrawImage(string p_strPath)
        {
            m_nativeObj->DrawImage(p_strPath);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Adds a graphics state stroking at p_dAlpha (0 to 1) to the page's resources; its name, for the content's gs operator.
        /// </summary>
        public unsafe string AddStrokeAlpha(double p_dAlpha)
        {
            string name = m_nativeObj->AddStrokeAlpha(p_dAlpha);
            GC.KeepAlive(this);
            return name;
        }

        /// <summary>
        /// The crop box in points: X and Y are its lower left corner.
        /// </summary>
        public unsafe RectangleF GetCropBox()
        {
            RectangleF box = m_nativeObj->GetCropBox();
            GC.KeepAlive(this);
            return box;
        }

        /// <summary>
        /// Renders the page at p_fScale pixels per point into a 32-bit premultiplied BGRA bitmap.
        /// </summary>
        public unsafe CPDFBitmapWrap GetThumbnailImage(float p_fScale)
        {
            CPDFBitmap* bitmap = m_nativeObj->Render(p_fScale);
            GC.KeepAlive(this);
            return bitmap == null ? null : new CPDFBitmapWrap(bitmap);
        }

        public unsafe int GetAnnotCount()
        {
            int count = m_nativeObj->GetAnnotCount();
            GC.KeepAlive(this);
            return count;
        }

        public unsafe bool RemoveAnnot(CAnnotationWrap p_annot)
        {
            bool removed = p_annot != null && m_nativeObj->RemoveAnnot(p_annot.m_nativeObj);
            GC.KeepAlive(this);
            return removed;
        }

        /// <summary>
        /// Frees what the engine loaded for the page; the page can be loaded again.
        /// </summary>
        public unsafe void Unload()
        {
            m_nativeObj->Unload();
            GC.KeepAlive(this);
        }

        private unsafe void ReleaseNative()
        {
            // The document owns its pages.
            m_nativeObj = null;
        }
    }

    public partial class CPDFBitmapWrap
    {
        private unsafe void ReleaseNative()
        {
            if (m_nativeObj != null)
            {
                CPDFBitmap.Release(m_nativeObj);
                m_nativeObj = null;
            }
            GC.KeepAlive(this);
        }
    }
}
