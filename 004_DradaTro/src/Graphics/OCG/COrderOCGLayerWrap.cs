#pragma warning disable 1591

namespace DradaTro.Graphics.OCG
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Graphics.OCG;

    public partial class COrderOCGLayerWrap : IDisposable
    {
        internal unsafe COrderOCGLayer* m_nativeObj;

        #region IDisposable member
        /// <summary>
        /// Both branches end in dgx, the explicit one through dgy, so the flag does not change what
        /// gets released.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool managedObject)
        {
            if (managedObject)
            {
                dgy();
                return;
            }
            dgx();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void dgy()
        {
            dgx();
        }
        #endregion
    }
}
#pragma warning restore 1591
