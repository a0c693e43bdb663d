using System;
using TellevikPDFCore.Interactive.Action;

namespace DradaTro.Interactive.Action
{
    /// <summary>
    /// Wrapper for a native go-to action. It exposes only the destination page.
    /// </summary>
    public unsafe class CGotoActionWrap : CActionWrap
    {
        /// <summary>
        /// The pointer is upcast to CAction, so the native type must derive from it.
        /// </summary>
        internal unsafe CGotoActionWrap(CGotoAction* p_pAction) : base((CAction*)p_pAction)
        {
        }

        /// <summary>
        /// The 0-based index of the destination page in the document, -1 when none is found.
        /// </summary>
        public unsafe int GetDestPageIndex()
        {
            int ret = ((CGotoAction*)m_pNativeObj)->GetDestPageIndex();
            System.GC.KeepAlive(this);
            return ret;
        }
    }
}
