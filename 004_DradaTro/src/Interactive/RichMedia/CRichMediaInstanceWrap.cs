/*
 * Holds a native CRichMediaInstance pointer in m_pNativeObj and frees it through ReleaseNative
 * when disposed. With disposing true, the call goes through DisposeManaged.
 */
using System;
using System.Runtime.InteropServices;
using TellevikPDFCore.Interactive.RichMedia;
using TellevikPDFCore.Base.DataType;
using DradaTro.Base.Object;

namespace DradaTro.Interactive.RichMedia
{
    public unsafe partial class CRichMediaInstanceWrap : IDisposable
    {
        internal unsafe CRichMediaInstance* m_pNativeObj;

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
            // Runs after the release so the runtime stops tracking this object for finalization.
            GC.SuppressFinalize(this);
        }



    }
}
