/*
 * Event data that converts a native tool name into a managed string at construction and exposes it
 * through ToolName. Either Dispose path only clears that string, so ToolName returns null after
 * disposal.
 */
using System;
using DradaTro.Base.Object;
using DradaTro.Base.DataType;
using System.Runtime.InteropServices;

namespace DradaTro.Interactive.ThreeD
{
    public unsafe class ChangeToolEventArgs : EventArgs, IDisposable
    {
        private string m_strName;
        internal ChangeToolEventArgs(sbyte* szName)
        {
            // The name is converted once here. Only the resulting string is kept, not szName, so
            // later changes to the native buffer do not affect ToolName.
            this.m_strName = CStringWrap.ConvertSzToString(szName);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clearing the field is the only cleanup, since this class holds no native resource.
        /// </summary>
        private void ReleaseResources()
        {
            if (this.m_strName != null)
            {
                this.m_strName = null;
            }
        }
        private void DisposeManaged()
        {
            ReleaseResources();
        }

        public string ToolName
        {
            get
            {
                return this.m_strName;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseResources();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
