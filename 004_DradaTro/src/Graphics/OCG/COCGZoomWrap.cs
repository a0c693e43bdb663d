/*
 * Holds a native COCGZoom pointer and releases it through ReleaseNative on either Dispose path.
 */
#pragma warning disable 1591

namespace DradaTro.Graphics.OCG
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Graphics.OCG;

    public partial class COCGZoomWrap : IDisposable
    {
        internal unsafe COCGZoom* m_nativeObj;

        #region IDisposable member
        /// <summary>
        /// The flag only decides whether the call goes through DisposeManaged first; ReleaseNative
        /// runs either way.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool managedObject)
        {
            if (managedObject)
            {
                DisposeManaged();
                return;
            }
            // Reached only when managedObject is false; the true branch returns after DisposeManaged.
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the garbage collector from finalizing this object after it has been disposed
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
