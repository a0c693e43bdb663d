using TellevikPDFCore.PDFStore;

namespace DradaTro.Base
{
    /// <summary>
    /// Base of the wrappers over the engine's stored objects.
    /// </summary>
    public class CPDFObjectWrap
    {
        internal unsafe CStorableObj* m_nativeObj;

        unsafe internal CPDFObjectWrap(CStorableObj* nativeObj)
        {
            m_nativeObj = nativeObj;
        }

        protected CPDFObjectWrap()
        {
        }
    }
}
