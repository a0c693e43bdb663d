/*
 * Wraps a native COCGUsage pointer and releases it through ReleaseNative when disposed.
 */
#pragma warning disable 1591

namespace DradaTro.Graphics.OCG
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Graphics.OCG;

    public partial class COCGUsageWrap : IDisposable
    {
        /// <summary>
        /// Internal, so other code in this assembly can read or set the native pointer directly.
        /// </summary>
        internal unsafe COCGUsage* m_nativeObj;

        #region IDisposable member
        /// <summary>
        /// Both branches end in ReleaseNative; the flag only decides whether DisposeManaged is passed through first.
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
            // Runs after the release so the object is not finalized once it has been disposed
            // explicitly.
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
