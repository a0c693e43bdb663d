/*
 * Holds a native CFunction pointer and releases it through ReleaseNative when disposed, either
 * explicitly or with managedObject false.
 */
#pragma warning disable 1591

namespace DradaTro.Base.Function
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Base.Function;

    public partial class CFunctionWrap : IDisposable
    {
        internal unsafe CFunction* m_nativeObj;
        /// <summary>
        /// Protected, so only derived wrappers can be built; m_nativeObj stays null until something
        /// assigns it.
        /// </summary>
        protected CFunctionWrap() { }

        #region IDisposable member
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
            // Stops finalization once the explicit release has run.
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
