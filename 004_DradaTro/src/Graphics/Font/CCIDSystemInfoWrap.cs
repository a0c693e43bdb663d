/*
 * Holds a native CCIDSystemInfo pointer and releases it on dispose. Both Dispose paths reach
 * ReleaseNative.
 */
using System;
using TellevikPDFCore.Graphics.Font.CMap;
using System.Runtime.InteropServices;

namespace DradaTro.Graphics.Font
{
    public partial class CCIDSystemInfoWrap : IDisposable
    {
        internal unsafe CCIDSystemInfo* m_nativeObj;

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // With disposing true, control goes through DisposeManaged, which calls ReleaseNative.
            // Either way ReleaseNative runs exactly once per Dispose call.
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
