/*
 * Holds a native COCGArray pointer and releases it on dispose. The disposing path goes through
 * DisposeManaged and the other path calls ReleaseNative directly, so both end in the same release.
 */
using System;
using System.Runtime.InteropServices;
using TellevikPDFCore.Graphics.OCG;

namespace DradaTro.Graphics.OCG
{
    public unsafe partial class COCGArrayWrap : IDisposable
    {
        internal unsafe COCGArray* m_nativeObj;

        private void DisposeManaged()
        {
            ReleaseNative();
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
            // Removes the object from finalization once the release has run.
            GC.SuppressFinalize(this);
        }
    }
}
