using TellevikPDFCore.Graphics.Element;

namespace DradaTro.Graphics.Element
{
    public class CElementWrap
    {
        internal unsafe CElement* m_nativeObj;

        unsafe internal CElementWrap(CElement* nativeObj)
        {
            m_nativeObj = nativeObj;
        }

        protected CElementWrap()
        {
        }
    }
}
