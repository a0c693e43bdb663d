/*
 * Wraps a native tiling-pattern color space pointer, handing it unchanged to the color-space base
 * wrapper.
 */
using TellevikPDFCore.Graphics.ColorSpace;



namespace DradaTro.Graphics.ColorSpace
{
    public class CTilingPatternSpaceWrap : CColorSpaceWrap
    {
        #region 构造和析构
        unsafe internal CTilingPatternSpaceWrap(CBaseColorSpace* nativeObj)
            : base(nativeObj)
        {
        }
        #endregion	//构造和析构
    }
}
