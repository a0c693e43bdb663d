#pragma warning disable 1591

namespace DradaTro.Base.FileSpec
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Base.FileSpec;
    using DradaTro;

    public partial class CEmbeddedTreeWrap : IDisposable
    {
        internal unsafe CEmbeddedFileTree* m_pNativeObj;

        #region IDisposable member
        /// <summary>
        /// Either flag value ends in ReleaseNative, so ReleaseNative must cope with being called from a finalizer
        /// thread.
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
