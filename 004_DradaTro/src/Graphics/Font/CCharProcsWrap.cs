/*
 * Gives the wrapper layer a CCharProcs pointer supplied by internal code. Both Dispose paths end
 * in helpers with empty bodies, so disposing leaves the pointer and the native object unchanged.
 */
using System;
using TellevikPDFCore.Graphics.Font;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace DradaTro.Graphics.Font
{
    public class CCharProcsWrap : IDisposable
    {
        internal unsafe CCharProcs* m_nativeObj;

        /// <summary>
        /// Stores the pointer as given, with no null check; nothing is copied from the native
        /// object.
        /// </summary>
        internal unsafe CCharProcsWrap(CCharProcs* nativeObj)
        {
            m_nativeObj = nativeObj;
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
