/*
 * Holds a native CFontDescriptor pointer and releases it on dispose. The public Dispose releases
 * the pointer and then removes the object from finalization.
 */
using System;
using TellevikPDFCore.Graphics.Font;
using System.Runtime.InteropServices;

namespace DradaTro.Graphics.Font
{
    public partial class CFontDescriptorWrap : IDisposable
    {
        internal unsafe CFontDescriptor* m_nativeObj;

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The disposing branch reaches ReleaseNative through DisposeManaged, and the other
            // branch calls ReleaseNative directly, so both give the same single release.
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
