/*
 * Defines two element wrappers, a group element and an artifact element derived from it, and each
 * forwards its native CElement pointer to the base.
 */
using TellevikPDFCore.Graphics.Element;


namespace DradaTro.Graphics.Element
{
    public class CXGroupElementWrap : CElementWrap
    {
        #region 构造和析构
        unsafe internal CXGroupElementWrap(CElement* nativeObj)
            : base(nativeObj)
        {
        }

        protected CXGroupElementWrap()
            : base()
        {
        }
        #endregion	//构造和析构
    }

    /// <summary>
    /// Adds nothing beyond passing the pointer up through the group wrapper.
    /// </summary>
    public class CArtifactElementWrap : CXGroupElementWrap
    {
        #region 构造和析构
        unsafe internal CArtifactElementWrap(CElement* nativeObj)
            : base(nativeObj)
        {
        }
        #endregion	//构造和析构
    }
}
