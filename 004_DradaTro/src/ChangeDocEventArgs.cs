/*
 * Event data that carries a native document-change type and exposes it as the wrapper enum.
 */
using System;
using TellevikPDFCore;

namespace DradaTro
{
    public class ChangeDocEventArgs : EventArgs
    {
        _ETChangeDocType m_changeType;

        public ChangeDocEventArgs(_ETChangeDocType changeType)
	    {
            m_changeType = changeType;
           
	    }
        public ETChangeDocTypeWrap ChangeType
        {
            // The cast keeps the number unchanged, so both enums must share values.
            get { return (ETChangeDocTypeWrap)m_changeType; }
        }
    }
}
