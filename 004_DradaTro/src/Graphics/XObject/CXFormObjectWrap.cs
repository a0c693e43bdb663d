/*
 * Wraps a native form XObject, casting its pointer to CXObject* for the shared XObject base.
 */
using TellevikPDFCore.Graphics.XObject;


namespace DradaTro.Graphics.XObject
{
    public class CXFormObjectWrap : CXObjectWrap
    {
        #region 构造和析构
        unsafe internal CXFormObjectWrap(CXFormObject* nativeObj)
            :
            base((CXObject*)nativeObj)
        {
        }
        #endregion	//构造和析构
    }
}
