/*
 * Holds a native COCGConfig pointer and releases it through ReleaseNative when disposed.
 */
#pragma warning disable 1591

namespace DradaTro.Graphics.OCG
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Graphics.OCG;

    public partial class COCGConfigWrap : IDisposable
    {
        /// <summary>
        /// Internal, so other code in this assembly can read or set the native pointer directly.
        /// </summary>
        internal unsafe COCGConfig* m_nativeObj;

        #region IDisposable member
        /// <summary>
        /// Both branches end in ReleaseNative; only the explicit path passes through DisposeManaged.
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
            // Called after the release so the garbage collector does not finalize an object that
            // was already cleaned up explicitly.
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
