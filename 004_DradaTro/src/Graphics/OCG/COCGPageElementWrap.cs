#pragma warning disable 1591

namespace DradaTro.Graphics.OCG
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Graphics.OCG;

    public partial class COCGPageElementWrap : IDisposable
    {
        internal unsafe COCGPageElement* m_nativeObj;

        #region IDisposable member
        /// <summary>
        /// Both branches end in ReleaseNative, the explicit one by way of DisposeManaged, so ReleaseNative sees the same state
        /// either way.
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
