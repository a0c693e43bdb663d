/*
 * Wraps a native C3DAgent together with a Windows Forms Panel and two more native pointers,
 * m_pcsH3DP and m_pcsH3DE. The internal constructor stores the agent and the panel, sets the other
 * two pointers to null and sets m_bDelete to false. Get3DFilePath reads a name field from the
 * native agent, and disposal ends in ReleaseNative.
 */
using System;
using TellevikPDFCore.Interactive.ThreeD;
using System.Runtime.InteropServices;
using DradaTro.Base.Object;
using System.Windows.Forms;

namespace DradaTro.Interactive.ThreeD
{
    public partial class C3DAgentWrap : IDisposable
    {
        internal unsafe C3DAgent* m_pNativeObj;
        internal bool m_bDelete;
        internal unsafe CK3DPrintSDK* m_pcsH3DP;
        internal unsafe CK3DExportSDK* m_pcsH3DE;

        internal Panel m_fakeWnd;

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        public unsafe string Get3DFilePath()
        {
            C3DAgent* instance = m_pNativeObj;
            // Without an agent the method returns null instead of reading through a null pointer.
            if (instance == null) return null;
            // new string copies the native characters, so the returned path stays valid after the
            // native agent is released.
            string path = new string(TSFilterUtil.GetSz(&instance->m_szMaskFileName));
            // Keeps the wrapper reachable until the native field has been read.
            GC.KeepAlive(this);
            return path;
        }

        internal unsafe C3DAgentWrap(C3DAgent* p_pNativeObj, Panel p_fakeWnd)
        {
            m_pNativeObj = p_pNativeObj;
            m_bDelete = false;
            m_fakeWnd = p_fakeWnd;
            m_pcsH3DP = null;
            m_pcsH3DE = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
            else
            {
                ReleaseNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
