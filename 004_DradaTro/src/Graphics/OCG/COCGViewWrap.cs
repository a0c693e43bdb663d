/*
 * Wraps a native COCGView pointer and releases it through ReleaseNative when disposed.
 */
#pragma warning disable 1591

namespace DradaTro.Graphics.OCG
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Graphics.OCG;

    public partial class COCGViewWrap : IDisposable
    {
        internal unsafe COCGView* m_nativeObj;

        #region IDisposable member
        /// <summary>
        /// Both branches end in ReleaseNative; the explicit path simply passes through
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
            Dispose(true);
            // Suppresses finalization once the explicit release has run.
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
