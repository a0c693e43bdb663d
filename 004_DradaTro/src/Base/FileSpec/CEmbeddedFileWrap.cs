#pragma warning disable 1591

namespace DradaTro.Base.FileSpec
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Base.FileSpec;
    using DradaTro;

    public partial class CEmbeddedFileWrap : IDisposable
    {
        internal unsafe CEmbeddedFile* m_pNativeObj;

        #region IDisposable member
        /// <summary>
        /// Both the explicit and the finalizer path end in ReleaseNative; the explicit one only goes through
        /// DisposeManaged first.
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
            // If Dispose(true) throws, SuppressFinalize below is never reached and finalization is
            // not suppressed.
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
