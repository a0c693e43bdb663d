using TellevikPDFCore.Graphics.Font.CMap;

namespace DradaTro.Graphics.Font
{
    /// <summary>
    /// 미리 정의된 문자 인코딩 맵이다.
    /// </summary>
    public unsafe class CPredefinedCMapWrap : CCMapWrap
    {
        /// <summary>
        /// Only internal code can create this wrapper; the pointer must refer to a predefined
        /// native CMap.
        /// </summary>
        internal unsafe CPredefinedCMapWrap(CCMap* nativeObj) : base(nativeObj)
        {

        }
    }
}
