/*
 * Holds a raw pointer to a native element array, which the internal constructor sets.
 */
using TellevikPDFCore.Graphics.Element;


namespace DradaTro.Graphics.Element
{
    public class CElementArrayWrap
    {
        #region 成员变量定义
        unsafe internal CElementArray* m_nativeObj;
        #endregion	//成员变量定义

        #region 构造和析构
        unsafe internal CElementArrayWrap(CElementArray* nativeObj)
        {
            m_nativeObj = nativeObj;
        }

        /// <summary>
        /// Leaves m_nativeObj at its default null value.
        /// </summary>
        protected CElementArrayWrap()
            : base()
        {
        }
        #endregion	//构造和析构
    }
}
