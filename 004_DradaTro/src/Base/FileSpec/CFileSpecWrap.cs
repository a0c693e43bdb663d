#pragma warning disable 1591

namespace DradaTro.Base.FileSpec
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Base.FileSpec;
    using TellevikPDFCore.Base.DataType;

    public partial class CFileSpecWrap : IDisposable
    {
        internal unsafe CFileSpec* m_pNativeObj;

        #region IDisposable member
        /// <summary>
        /// managedObject only picks the route: true goes through DisposeManaged, false calls ReleaseNative directly, and
        /// DisposeManaged itself just calls ReleaseNative.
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
