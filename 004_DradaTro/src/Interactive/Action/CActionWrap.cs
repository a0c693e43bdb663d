using System;
using TellevikPDFCore.Interactive.Action;

namespace DradaTro.Interactive.Action
{
    /// <summary>
    /// Base of the action wrappers. An action may chain further actions, run after it in index order.
    /// </summary>
    public unsafe class CActionWrap : IDisposable
    {
        internal CAction* m_pNativeObj;

        internal CActionWrap(CAction* p_pAction)
        {
            m_pNativeObj = p_pAction;
        }

        /// <summary>
        /// Returns null for a null pointer. Otherwise it picks the wrapper subclass that matches the
        /// native action's type; an action of no known type gets the base wrapper.
        /// </summary>
        internal static CActionWrap CreateWrap(CAction* nativeObj)
        {
            if (nativeObj == null)
                return null;
            switch ((ETActionTypeWrap)nativeObj->GetActionType())
            {
                case ETActionTypeWrap.ET_ACTION_GOTO: return new CGotoActionWrap((CGotoAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_GOTOR: return new CGotoRActionWrap((CGotoRAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_GOTOE: return new CGotoEActionWrap((CGotoEAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_LAUNCH: return new CLaunchActionWrap((CLaunchAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_THREAD: return new CThreadActionWrap((CThreadAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_URI: return new CURIActionWrap((CURIAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_SOUND: return new CSoundActionWrap((CSoundAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_MOVIE: return new CMovieActionWrap((CMovieAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_HIDE: return new CHideActionWrap((CHideAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_NAMED: return new CNamedActionWrap((CNamedAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_SUBMITFORM: return new CSubmitFormActionWrap((CSubmitFormAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_RESETFORM: return new CResetFormActionWrap((CResetFormAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_IMPORTDATA: return new CImportDataActionWrap((CImportDataAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_JAVASCRIPT: return new CJavaScriptActionWrap((CJavaScriptAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_SETOCG: return new CSetOCGActionWrap((CSetOCGAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_RENDITION: return new CRenditionActionWrap((CRenditionAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_TRANS: return new CTransActionWrap((CTransAction*)nativeObj);
                case ETActionTypeWrap.ET_ACTION_GOTO3D: return new CGoto3DActionWrap((CGoto3DAction*)nativeObj);
                default: return new CActionWrap(nativeObj);
            }
        }

        public int GetNextActionCount()
        {
            int count = m_pNativeObj->GetNextActionCount();
            GC.KeepAlive(this);
            return count;
        }

        /// <summary>
        /// Returns null for an index with no action, else the wrapper of the action's type.
        /// </summary>
        public CActionWrap GetNextAction(int p_nIdx)
        {
            CAction* next = m_pNativeObj->GetNextAction(p_nIdx);
            GC.KeepAlive(this);
            return CreateWrap(next);
        }

        public void Dispose()
        {
            // The wrapper does not own the native action; the document frees it.
            m_pNativeObj = null;
            GC.SuppressFinalize(this);
        }
    }
}
