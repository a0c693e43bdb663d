/*
 * Copies a native glyph bitmap's position, size and color mode into public fields. It keeps the
 * native pointer for coloring and freeing. Release is the step that frees the native bitmap,
 * because both Dispose helpers have empty bodies. ApplyColor uses the stored pointer, which
 * Release clears.
 */
using System;
using TellevikPDFCore.Graphics.Font;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace DradaTro.Graphics.Font
{
    public class CGlyphBitmapWrap : IDisposable
    {
        public int nLeft;
        public int nTop;
        public int nWidth;
        public int nHeight;
        public int nColormode;
        internal unsafe GlyphBitmap* bmp;

        /// <summary>
        /// A second call does nothing, because bmp is null after the first call and the check skips
        /// both native calls.
        /// </summary>
        public unsafe void Release()
        {
            GlyphBitmap* bmp;

            bmp = this.bmp;
            if (bmp != null)
            {
                GlyphBitmapUti.Destruct(bmp);
                GlyphBitmapUti.Delete(bmp, 24);
                // Clearing the field stops a later Release from freeing the same bitmap twice.
                this.bmp = null;
            }
           
            // Keeps the wrapper reachable until the native calls above have finished.
            GC.KeepAlive(this);
        }
       

        public unsafe void ApplyColor(IntPtr buf, int r, int g, int b, int a)
        {
            // Passes bmp as it stands, so after Release the native routine gets null.
            GlyphBitmapUti.ApplyColor(this.bmp, buf.ToPointer(), r, g, b, a);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The fields are copied once here. Later changes to the native bitmap do not show up in
        /// them.
        /// </summary>
        internal unsafe CGlyphBitmapWrap(GlyphBitmap* p_pGlyphBitmap)
        {
            this.nLeft = (p_pGlyphBitmap->nLeft);
            this.nTop = p_pGlyphBitmap->nTop;
            this.nWidth = (p_pGlyphBitmap->nWidth);
            this.nHeight = (p_pGlyphBitmap->nHeight);
            this.nColormode = (p_pGlyphBitmap->nColormode);
            this.bmp = p_pGlyphBitmap;
        }

        private void ReleaseNative()
        {

        }

        private void DisposeManaged()
        {

        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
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
