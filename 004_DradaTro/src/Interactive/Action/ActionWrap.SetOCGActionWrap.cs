/*
 * Wraps a native CSetOCGAction pointer, upcast to CAction, adding nothing beyond the base action
 * wrapper.
 */
using System;
using TellevikPDFCore.Interactive.Action;

namespace DradaTro.Interactive.Action
{
    public unsafe class CSetOCGActionWrap : CActionWrap
    {
        internal unsafe CSetOCGActionWrap(CSetOCGAction* p_pAction) : base((CAction*)p_pAction)
        {
        }
    }
}
