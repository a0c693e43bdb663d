/*
 * Wraps a native COCGProperties pointer and frees it through ReleaseNative when disposed, whether
 * explicitly or with managedObject false.
 */
#pragma warning disable 1591

namespace DradaTro.Graphics.OCG
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Graphics.OCG;
    using TellevikPDFCore.Base.DataType;

    public partial class COCGPropertiesWrap : IDisposable
    {
        /// <summary>
        /// Internal, so code elsewhere in this assembly can reach the native object; it stays null
        /// until something assigns it.
        /// </summary>
        internal unsafe COCGProperties* m_nativeObj;

        #region IDisposable member
        /// <summary>
        /// Both branches end in ReleaseNative; the explicit path only adds the call through DisposeManaged.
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
