/*
 * Holds a native COCGPrint pointer and releases it when disposed. Both Dispose branches call
 * ReleaseNative directly.
 */
using System;
using TellevikPDFCore.Graphics.OCG;
using System.Runtime.InteropServices;

namespace DradaTro.Graphics.OCG
{
    public partial class COCGPrintWrap : IDisposable
    {
        internal unsafe COCGPrint* m_nativeObj;

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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
            // Called after the release so the runtime does not also finalize this object.
            GC.SuppressFinalize(this);
        }
    }
}
