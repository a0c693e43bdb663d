/*
 * Wraps a native CRenderGlyph pointer held in m_pRenderGlyph. Unlike the other wrappers,
 * Dispose(false) does nothing: ReleaseNative runs only on an explicit Dispose.
 */
using System;
using TellevikPDFCore.Graphics.Font;
using System.Runtime.InteropServices;
using TellevikPDFCore.Base.DataType;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows;

namespace DradaTro.Graphics.Font
{
    public partial class CRenderGlyphWrap : IDisposable
    {
        internal unsafe CRenderGlyph* m_pRenderGlyph;

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
