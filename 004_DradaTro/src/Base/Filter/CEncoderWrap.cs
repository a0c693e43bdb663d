/*
 * Wraps a native CEncoder pointer for managed callers and frees it through ReleaseNative when
 * disposed. The constructor only stores the pointer it is given. Both Dispose paths end in
 * ReleaseNative, and the public Dispose then suppresses finalization.
 */
#pragma warning disable 1591

namespace DradaTro.Base.Filter
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Base.Filter;

    public partial class CEncoderWrap : IDisposable
    {
        internal unsafe CEncoder* m_nativeObj;
        internal unsafe TellevikPDFCore.Common.CKMemoryStreamWriter* m_memStream;
        /// <summary>
        /// Makes no copy and does no check, so a null pointer is stored as is.
        /// </summary>
        internal unsafe CEncoderWrap(CEncoder* nativeObj)
        {
            m_nativeObj = nativeObj;
        }
        #region IDisposable member
        /// <summary>
        /// Both paths end in ReleaseNative; DisposeManaged adds nothing before it.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool managedObject)
        {
            if (managedObject)
            {
                DisposeManaged();
                return;
            }
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void DisposeManaged()
        {
            ReleaseNative();
        }
        #endregion
    }
}
#pragma warning restore 1591
