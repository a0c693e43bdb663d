/*
 * Thin holder for a native CGlyphMetricsV pointer set by internal code. It has no accessors of its
 * own. The protected parameterless constructor leaves the pointer null for subclasses. Both
 * Dispose paths run helpers with empty bodies, so the native object is left untouched.
 */
using System;
using TellevikPDFCore.Graphics.Font;
using System.Runtime.InteropServices;
using TellevikPDFCore.Base.DataType;

namespace DradaTro.Graphics.Font
{
    public class CGlyphMetricsVWrap : IDisposable
    {
        internal unsafe CGlyphMetricsV* m_nativeObj;

        /// <summary>
        /// Stores the pointer as given, without a null check or a copy.
        /// </summary>
        internal unsafe CGlyphMetricsVWrap(CGlyphMetricsV* nativeObj)
        {
            m_nativeObj = nativeObj;
        }
        protected CGlyphMetricsVWrap() { }

        private void ReleaseNative()
        {
        }
        private void DisposeManaged()
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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
