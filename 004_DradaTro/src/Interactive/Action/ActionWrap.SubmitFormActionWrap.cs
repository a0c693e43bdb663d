/*
 * Managed wrapper for a native submit-form action; the pointer is upcast and passed to the base.
 */
using System;
using TellevikPDFCore.Interactive.Action;

namespace DradaTro.Interactive.Action
{
    public unsafe class CSubmitFormActionWrap : CActionWrap
    {
        internal unsafe CSubmitFormActionWrap(CSubmitFormAction* p_pAction) : base((CAction*)p_pAction)
        {
        }
    }
}
