/*
 * Wraps a native CCID2GIDMap pointer and frees it through ReleaseNative when disposed. The public
 * Dispose runs the virtual Dispose(true) and then removes the object from finalization, so the
 * release happens once, at the caller's chosen time.
 */
using System;
using TellevikPDFCore.Graphics.Font.CMap;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace DradaTro.Graphics.Font
{
    public partial class CCID2GIDMapWrap : IDisposable
    {
        internal unsafe CCID2GIDMap* m_nativeObj;

        /// <summary>
        /// Both branches run the native step, whether disposing is true or false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Runs only after the release so the runtime stops tracking this object for
            // finalization.
            GC.SuppressFinalize(this);
        }
    }
}
