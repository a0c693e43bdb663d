using System;
using TellevikPDFCore.Interactive.Action;

namespace DradaTro.Interactive.Action
{
    /// <summary>
    /// Base of the action wrappers. An action may chain further actions, run after it in index order.
    /// </summary>
    public unsafe class CActionWrap : IDisposable
    {
        internal CAction* m_pNativeObj;

        internal CActionWrap(CAction* p_pAction)
        {
            m_pNativeObj = p_pAction;
        }

        public int GetNextActionCount()
        {
            int count = m_pNativeObj->GetNextActionCount();
            GC.KeepAlive(this);
            return count;
        }

        /// <summary>
        /// Returns null for an index with no action.
        /// </summary>
        public CActionWrap GetNextAction(int p_nIdx)
        {
            CAction* next = m_pNativeObj->GetNextAction(p_nIdx);
            GC.KeepAlive(this);
            return next == null ? null : new CActionWrap(next);
        }

        public void Dispose()
        {
            // The wrapper does not own the native action; the document frees it.
            m_pNativeObj = null;
            GC.SuppressFinalize(this);
        }
    }
}
