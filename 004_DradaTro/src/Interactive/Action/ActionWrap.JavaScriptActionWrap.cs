using System;
using TellevikPDFCore.Interactive.Action;

namespace DradaTro.Interactive.Action
{
    /// <summary>
    /// Wrapper for a native JavaScript action. It exposes only the script.
    /// </summary>
    public unsafe class CJavaScriptActionWrap : CActionWrap
    {
        /// <summary>
        /// The pointer is upcast to CAction, so the native type must derive from it.
        /// </summary>
        internal unsafe CJavaScriptActionWrap(CJavaScriptAction* p_pAction) : base((CAction*)p_pAction)
        {
        }

        /// <summary>
        /// The script the action runs; null when it has none.
        /// </summary>
        public unsafe string GetJavaScript()
        {
            string ret = ((CJavaScriptAction*)m_pNativeObj)->GetJavaScript();
            System.GC.KeepAlive(this);
            return ret;
        }
    }
}
