#pragma warning disable 1591

namespace DradaTro.Graphics.OCG
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Graphics.OCG;

    public partial class COCGCreatorInfoWrap : IDisposable
    {
        internal unsafe COCGCreatorInfo* m_nativeObj;

        #region IDisposable member
        /// <summary>
        /// The explicit path reaches dgh through dgi, the finalizer path calls dgh directly; the
        /// result is the same.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool managedObject)
        {
            if (managedObject)
            {
                dgi();
                return;
            }
            dgh();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void dgi()
        {
            dgh();
        }
        #endregion
    }
}
#pragma warning restore 1591
