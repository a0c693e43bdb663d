using TellevikPDFCore.Graphics.Font.CMap;

namespace DradaTro.Graphics.Font
{
    /// <summary>
    /// A wrap class for CEmbededCMap.
    /// </summary>
    public class CEmbededCMapWrap : CCMapWrap
    {
        /// <summary>
        /// Passes the native map to the base class, which holds it; this type adds no members.
        /// </summary>
        internal unsafe CEmbededCMapWrap(CCMap* nativeObj) : base(nativeObj)
        {
        }
    }
}
