/*
 * Managed wrapper for a native import-data action; the internal constructor hands its pointer to
 * the base.
 */
using System;
using TellevikPDFCore.Interactive.Action;

namespace DradaTro.Interactive.Action
{
    public unsafe class CImportDataActionWrap : CActionWrap
    {
        internal unsafe CImportDataActionWrap(CImportDataAction* p_pAction) : base((CAction*)p_pAction)
        {
        }
    }
}
