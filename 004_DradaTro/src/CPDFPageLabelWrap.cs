#pragma warning disable 1591

namespace DradaTro
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore;
    using TellevikPDFCore.Base.DataType;
    using File = System.IO.File;

    public class CPDFPageLabelWrap : IDisposable
    {
        internal unsafe TellevikPDFCore.CPDFPageLabel* m_nativeObj;
        internal Boolean m_bMustFree;
        internal unsafe CPDFPageLabelWrap(TellevikPDFCore.CPDFPageLabel* nativeObj)
        {
            // Starts non-owning: ReleaseNative frees the native label only once m_bMustFree has been set to
            // true.
            m_bMustFree = false;
            m_nativeObj = nativeObj;
        }
        #region IDisposable member
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool managedObject)
        {
            // Both paths call ReleaseNative, which touches no other managed object, so it is fit for the
            // finalizer path.
            if (managedObject)
            {
                ReleaseNative();
                return;
            }
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe void ReleaseNative()
        {
            if (m_bMustFree)
            {
                if (m_nativeObj != null)
                {
                    // The CTString at byte offset 4 is released before the block is deleted, as it
                    // cannot be reached afterwards.
                    Module1.DestructTString((CTString*)((byte*)m_nativeObj + 4));
                    Module1.delete(m_nativeObj, 28);
                    // Clearing the pointer makes a second dispose a no-op.
                    m_nativeObj = null;
                }
            }
            GC.KeepAlive(this);
        }

        private void DisposeManaged()
        {
            ReleaseNative();
        }
        #endregion
    }
}
#pragma warning restore 1591
