/*
 * Wraps a native sound action; only this assembly can construct it, from a native pointer.
 */
using System;
using TellevikPDFCore.Interactive.Action;

namespace DradaTro.Interactive.Action
{
    public unsafe class CSoundActionWrap : CActionWrap
    {
        internal unsafe CSoundActionWrap(CSoundAction* p_pAction) : base((CAction*)p_pAction)
        {

        }
    }
}
