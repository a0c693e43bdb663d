#pragma warning disable 1591

namespace DradaTro.Graphics.OCG
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Graphics.OCG;

    public partial class COCGLanguageWrap : IDisposable
    {
        internal unsafe COCGLanguage* m_nativeObj;

        #region IDisposable member
        /// <summary>
        /// Both branches end in dgj, so the flag does not change what gets released.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool managedObject)
        {
            if (managedObject)
            {
                dgk();
                return;
            }
            dgj();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void dgk()
        {
            dgj();
        }
        #endregion
    }
}
#pragma warning restore 1591
