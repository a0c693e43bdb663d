/*
 * Wraps a native CGoto3DAction pointer as a managed action, adding nothing beyond the base class.
 */
using System;
using TellevikPDFCore.Interactive.Action;

namespace DradaTro.Interactive.Action
{
    public unsafe class CGoto3DActionWrap : CActionWrap
    {
        internal unsafe CGoto3DActionWrap(CGoto3DAction* p_pAction) : base((CAction*)p_pAction)
        {

        }
    }
}
