#pragma warning disable 1591

namespace DradaTro.Graphics.OCG
{
    using System;
    using System.Runtime.InteropServices;
    using TellevikPDFCore.Graphics.OCG;
    using TellevikPDFCore.Base.DataType;

    public partial class COCGPropertiesWrap : IDisposable
    {
        internal unsafe COCGProperties* m_nativeObj;

        #region IDisposable member
        /// <summary>
        /// Both branches end in dhb; the explicit path only adds the call through dhc.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool managedObject)
        {
            if (managedObject)
            {
                dhc();
                return;
            }
            dhb();
        }

        public void Dispose()
        {
            // If Dispose(true) throws, SuppressFinalize is skipped and finalization stays
            // registered.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void dhc()
        {
            dhb();
        }
        #endregion
    }
}
#pragma warning restore 1591
