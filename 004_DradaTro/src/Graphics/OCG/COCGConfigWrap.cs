#pragma warning disable 1591

namespace DradaTro.Graphics.OCG
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Graphics.OCG;

    public partial class COCGConfigWrap : IDisposable
    {
        internal unsafe COCGConfig* m_nativeObj;

        #region IDisposable member
        /// <summary>
        /// Both branches end in dgz; only the explicit path passes through dha.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool managedObject)
        {
            if (managedObject)
            {
                dha();
                return;
            }
            dgz();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void dha()
        {
            dgz();
        }
        #endregion
    }
}
#pragma warning restore 1591
