using System;
using TellevikPDFCore.Interactive.Action;

namespace DradaTro.Interactive.Action
{
    /// <summary>
    /// Wrapper for a native named action. It exposes only the action's name.
    /// </summary>
    public unsafe class CNamedActionWrap : CActionWrap
    {
        /// <summary>
        /// The pointer is upcast to CAction, so the native type must derive from it.
        /// </summary>
        internal unsafe CNamedActionWrap(CNamedAction* p_pAction) : base((CAction*)p_pAction)
        {
        }

        /// <summary>
        /// ET_NAMEDACTION_NONE for a name the engine does not know.
        /// </summary>
        public unsafe ETNamedActionWrap GetNamedAction()
        {
            _ETNamedAction ret = ((CNamedAction*)m_pNativeObj)->GetNamedAction();
            System.GC.KeepAlive(this);
            return (ETNamedActionWrap)ret;
        }
    }
}
