using TellevikPDFCore.Graphics.Element;

namespace DradaTro.Graphics.Element
{
    /// <summary>
    ///A wrap class for CPathElement class.
    /// </summary>
    public class CPathElementWrap : CElementWrap
    {
        /// <summary>
        /// Holds the native element only through the base class and adds no members of its own.
        /// </summary>
        internal unsafe CPathElementWrap(CElement* nativeObj) : base(nativeObj)
        {
        }
    }
}
