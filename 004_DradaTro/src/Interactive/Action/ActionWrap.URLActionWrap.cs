using System;
using TellevikPDFCore.Interactive.Action;

namespace DradaTro.Interactive.Action
{
    /// <summary>
    /// Wrapper for a native URI action. It exposes only the URI.
    /// </summary>
    public unsafe class CURIActionWrap : CActionWrap
    {
        /// <summary>
        /// The pointer is upcast to CAction, so the native type must derive from it.
        /// </summary>
        internal unsafe CURIActionWrap(CURIAction* p_pAction) : base((CAction*)p_pAction)
        {

        }

        /// <summary>
        /// The URI to resolve; empty when the action has none.
        /// </summary>
        public unsafe string GetURI()
        {
            string ret = ((CURIAction*)m_pNativeObj)->GetURI();
            System.GC.KeepAlive(this);
            return ret;
        }
    }
}
