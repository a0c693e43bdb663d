#pragma warning disable 1591

namespace DradaTro.Graphics.OCG
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Graphics.OCG;

    public partial class COCGCreatorInfoWrap : IDisposable
    {
        internal unsafe COCGCreatorInfo* m_nativeObj;

        #region IDisposable member
        /// <summary>
        /// The explicit path reaches ReleaseNative through DisposeManaged, the finalizer path calls ReleaseNative directly; the
        /// result is the same.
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
