/*
 * Common base for XObject wrappers, passing the native pointer to the PDF object base as
 * CStorableObj*.
 */
using TellevikPDFCore.Graphics.XObject;
using TellevikPDFCore.PDFStore;


namespace DradaTro.Graphics.XObject
{
    public class CXObjectWrap : DradaTro.Base.CPDFObjectWrap
    {
        #region 构造和析构


        unsafe internal CXObjectWrap(CXObject* nativeObj)
            :
            base((CStorableObj*)nativeObj)
        {
        }

        /// <summary>
        /// Lets subclasses construct without a native pointer.
        /// </summary>
        protected CXObjectWrap()
        {
        }
        #endregion	//构造和析构
    }
}
