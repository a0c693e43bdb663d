/*
 * Wraps a native movie action and exposes one query: the operation the action performs.
 */
using System;
using TellevikPDFCore.Interactive.Action;

namespace DradaTro.Interactive.Action
{
    public unsafe class CMovieActionWrap : CActionWrap
    {
        internal unsafe CMovieActionWrap(CMovieAction* p_pAction) : base((CAction*)p_pAction)
        {
        }

        public unsafe ETMovieActionOperationWrap GetOperation()
        {
            _ETMovieActionOperation ret = ((CMovieAction*)m_pNativeObj)->GetOperation();
            // Keeps the wrapper reachable until the native call has returned and its pointer is no
            // longer used.
            System.GC.KeepAlive(this);
            return (ETMovieActionOperationWrap)ret;
        }
    }
}
